/*
 * Slides a flap between two local positions when Interaction is called and plays an optional
 * sound. CanUse blocks new moves until the current one finishes, and FlapStatus flips only after
 * arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlapScript : MonoBehaviour
{
    public float FlapSpeed;
    public AudioSource Source;
    public AudioClip FlapSound;
    public Vector3 FlapOpen;
    public Vector3 FlapClose;

    private bool FlapStatus = true;
    private bool CanUse = true;


    #region Main Methods

    public void Interaction()
    {
        if (CanUse)
        {
            // If is close
            if (FlapStatus)
            {
                StartCoroutine(MoveFlap(FlapClose));
            }
                // If is open
            else
            {
                StartCoroutine(MoveFlap(FlapOpen));
            }
        }
    }

    #endregion

    #region Coroutines

    public IEnumerator MoveFlap(Vector3 dest)
    {
        CanUse = false;

        if (Source != null && FlapSound != null)
        {
            Source.PlayOneShot(FlapSound);
        }

        while (Vector3.Distance(transform.localPosition, dest) > 0.001f)
        {
            // Each frame covers a fraction Time.deltaTime * FlapSpeed of the remaining gap, e.g.
            // 10% at speed 5 and 0.02 s, so the flap slows as it nears dest and stops within 0.001
            // units.
            transform.localPosition = Vector3.Lerp(transform.localPosition, dest, Time.deltaTime * FlapSpeed);

            yield return null;
        }

        FlapStatus = !FlapStatus;

        CanUse = true;

        yield return null;
    }

    #endregion
}
