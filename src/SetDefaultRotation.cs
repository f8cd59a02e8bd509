using UnityEngine;

/// <summary>
/// Copies the reference object's world rotation onto the stair on every frame, so any rotation set
/// on the stair elsewhere is overwritten.
/// </summary>
public class SetDefaultRotation : MonoBehaviour {

	public GameObject Stair;
	public GameObject setrot;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

      fix();
        
	}

   public void fix()
     {
      // Both references must be set in the inspector, or this throws on every frame.
      Stair.transform.rotation = setrot.transform.rotation;
     }
}
