using UnityEngine;

public class DetachFromParent : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Unparents on start; setting Transform.parent keeps the current world position and
        // rotation.
        transform.parent = null;
    }
}
