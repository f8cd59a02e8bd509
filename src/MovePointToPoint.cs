/*
 * Moves Platform back and forth between StartPosition and EndPosition in local space. It eases
 * toward whichever end it is heading for and turns round once within 0.1 units of it.
 */
using UnityEngine;

public class MovePointToPoint : MonoBehaviour
{
    public Transform Platform;
    public Vector3 StartPosition;
    public Vector3 EndPosition = new Vector3(0, 5, 0);
    public float Speed = 15.0f;
    private bool Ending;


    void Update()
    {
        // Ending flips only inside these 0.1-unit zones, so between them the platform keeps its
        // current direction.
        if (Vector3.Distance(Platform.localPosition, EndPosition) <= 0.1f)
        {
            Ending = true;
        }
        if (Vector3.Distance(Platform.localPosition, StartPosition) <= 0.1f)
        {
            Ending = false;
        }
        if (Ending)
        {
            Platform.localPosition = Vector3.Lerp(Platform.localPosition, StartPosition, Speed * Time.deltaTime);
        }
        else
        {
            Platform.localPosition = Vector3.Lerp(Platform.localPosition, EndPosition, Speed * Time.deltaTime);
        }
    }
    // Displays a sphere gizmo draging the lerp extremes
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;
        // Gizmo positions add the offsets to this object's world position.
        Gizmos.DrawWireSphere(transform.position + StartPosition, 0.5f);
        Gizmos.DrawWireSphere(transform.position + EndPosition, 0.5f);
    }
}
