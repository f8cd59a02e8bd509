/*
 * Turns a tent's zip door between two reference rotations and plays a sound on each change. It
 * keeps open in step, so callers can decide whether to open or close the door.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

public class TentDoor : MonoBehaviour
{
    public GameObject TentZipDoor;
    public GameObject DoorOpenPos;
    public GameObject DoorClosedPos;
    public bool open;

    [Header("Interaction Settings")]
    public float InteractionDistance = 3f;
    public KeyCode InteractionKey = KeyCode.E;

    // Use this for initialization
    void Start()
    {

    }

    public void openzip()
    {
        // Copies the world rotation of the reference object; the door object must carry an
        // AudioSource.
        TentZipDoor.transform.rotation = DoorOpenPos.transform.rotation;
        TentZipDoor.GetComponent<AudioSource>().Play();
        open = true;
    }

    public void closezip()
    {
        TentZipDoor.transform.rotation = DoorClosedPos.transform.rotation;
        TentZipDoor.GetComponent<AudioSource>().Play();
        open = false;
    }
}
