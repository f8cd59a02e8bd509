/*
 * Shows this animal's skinned mesh only while a Player- or Truck-tagged collider is inside the
 * trigger, and hides it at start unless insideTrigger was already set.
 */
using UnityEngine;

[AddComponentMenu("Jurassic Ark Survival FREE/Other/Animal Cull Trigger")]
public class AnimalCullTrigger : MonoBehaviour
{

	public bool insideTrigger = false;
	public GameObject Animalrender;

	void Start ()
	{
		// Setting insideTrigger to true in the Inspector keeps the mesh visible from the first
		// frame.
		if(!insideTrigger) 
		{
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
	}

	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Player") 
		{
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}

		if (other.tag == "Truck") 
		{
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
	}
	/// <summary>
	/// Exit undoes enter for either tag: the flag is cleared and the mesh hidden.
	/// </summary>
	void OnTriggerExit(Collider other) 
	{
		if (other.tag == "Player") 
		{
			insideTrigger = false;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}

		if (other.tag == "Truck") 
		{
			insideTrigger = false;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
	}
}
