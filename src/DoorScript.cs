using System.Collections;
using UnityEngine;

/// <summary>
/// A hinged door that swings between DoorClose and DoorOpen, local angles in degrees, as FlapScript
/// moves a flap.
/// </summary>
public class DoorScript : MonoBehaviour
{
    public float DoorSpeed;
    public AudioSource Source;
    public AudioClip DoorSound;
    public Vector3 DoorOpen;
    public Vector3 DoorClose;

    /// <summary>
    /// True sends the next interaction toward DoorOpen, false toward DoorClose. The flag flips only
    /// when a swing finishes.
    /// </summary>
    private bool DoorStatus = true;
    private bool CanUse = true;
    private Vector3 DoorAngles;

    void Start()
    {
        DoorAngles = DoorClose;
    }

    #region Main Methods

    public void Interaction()
    {
        if (CanUse)
        {
            // If is closed
            if (DoorStatus)
            {
                StartCoroutine(MoveDoor(DoorOpen));
            }
                // If is open
            else
            {
                StartCoroutine(MoveDoor(DoorClose));
            }
        }
    }

    #endregion

    #region Coroutines

    public IEnumerator MoveDoor(Vector3 dest)
    {
        CanUse = false;

        if (Source != null && DoorSound != null)
        {
            Source.PlayOneShot(DoorSound);
        }

        while (Vector3.Distance(DoorAngles, dest) > 0.01f)
        {
            DoorAngles = Vector3.Lerp(DoorAngles, dest, Time.deltaTime * DoorSpeed);
            transform.localRotation = Quaternion.Euler(DoorAngles.x, DoorAngles.y, DoorAngles.z);

            yield return null;
        }

        DoorStatus = !DoorStatus;

        CanUse = true;
    }

    #endregion
}
