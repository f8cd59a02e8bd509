using UnityEngine;

/// <summary>
/// Locked door hint. Pressing the pickup key inside the trigger plays a sound and shows the Helpers
/// text.
/// </summary>
[AddComponentMenu("Survival Crafting/Gameplay/Door Locked Helper")]
public class DoorLockedHelper : MonoBehaviour
{
	public string Helpers;

	public GameObject doorlockedsound; // Drag the game object that has an audio source (not the scripts) into the inspector slot to change sounds
	private GameObject GameCanvas;

	public bool insideTrigger = false; // do you have direct contact with interactables?

	public KeyCode pickupKey = KeyCode.E; // Using in Update to interact with object

	public bool keyhit = false; // Used to check whevher we clicked an item

	void Start()
	{
		// Needs an object tagged "GameCanvas" that carries CraftingAndHealthMsgs, or the message
		// calls below throw.
		GameCanvas = GameObject.FindWithTag("GameCanvas");
	}

	void Update()        
	{
		if (insideTrigger) 
		{
			// Uses Control Freak 2 input so touch controls can trigger the same key.
			if (ControlFreak2.CF2Input.GetKeyDown(pickupKey))
			{
				doorlockedsound.GetComponent<AudioSource>().Play();
					GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Helpers;
				return;
		}
	}
		if (!insideTrigger) 
		{
			if (ControlFreak2.CF2Input.GetKeyDown(pickupKey))
			{
				keyhit = false;

				return;
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if (other.tag == "Player") // Checks to see if the GameObject that entered the collider is the First Person Controller
		{
			

			insideTrigger = true; // turns on out bool to true

			// This prompt replaces any message currently on the canvas.
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = "按下摄取开门"; // add text to the chosen object on activation
		}
		
		
	}
	
	void OnTriggerExit(Collider other)
	{

		if (other.tag == "Player") // Checks to see if the GameObject that exited the collider is the First Person Controller (FPC)
		{
		
			insideTrigger = false; // Turns of our GUI text field if we leave the object
			// Clears the shared message text, which also removes any message another script set
			// while the player stood here.
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;
		}
		

	}
}
