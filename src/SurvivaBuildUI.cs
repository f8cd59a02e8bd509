/*
 * Drives the same kind of build panel for survival items such as the campfire, beds, traps,
 * furnace, workbench and raft, using the first EbsPlacement found in Awake. The refresh path
 * matches StoneBuildUi: the selected prefab's name is written into a label, that label text picks
 * one cost string and one picture slot, and the mode and key hints are rewritten. Unlike the stone
 * panel, the hints also include the advanced selection menu key when the UISelectionMenu singleton
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;

public class SurvivaBuildUI : MonoBehaviour
{
	/// <summary>
	/// UpdateControls reads slots 0 to 8 by number, in the order of its branches, so the array
	/// needs at least nine entries.
	/// </summary>
	public GameObject[] BuildItemsImages;  //Stores all images of the buildable items

	[Header("UI Controls Settings")]
	public Text TextControlSelectedPrefab;
    public Text Resources;
	public Text TextControlMode;

	[Header("UI Informations Settings")]
	public Text TextInformationSwitchPrefab;
	public Text TextInformationValidatePrefab;
	public Text TextInformationCancelPrefab;
	public Text TextInformationLockScreen;
	public Text TextInformationActivePlacementMode;
	public Text TextInformationActiveDestructionMode;
	public Text TextInformationAdvancedSelectionMenu;

	public EbsFirstPersonPlacement thescript;

	private EbsPlacement Placement;

//reset all the images and prices so only the one that is selected is visable and the price is correct
	void Awake()
	{
		Placement = FindObjectOfType<EbsPlacement>();

		UpdateControls();

		UpdateInformations();
     
	}
//update the price and images when thebutton is pressed
	public void LetsUpdate()
{
     // Retries the search only while no placement component has been found, so a panel created
     // before the placement object can still fill in later.
     if (Placement == null)
     {
			Placement = FindObjectOfType<EbsPlacement>();
	}
			
		UpdateControls();
		UpdateInformations();
}
//updates the information on the ui when the selected item changes
	private void UpdateControls()
	{
        if (Placement == null)
            return;

        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);
        TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
	    }
        else
        {
            TextControlSelectedPrefab.gameObject.SetActive(false);
            // Nothing selected: the label forgets the last piece, and no cost or picture shows.
            TextControlSelectedPrefab.text = "";
            Resources.text = "";
            foreach (var image in BuildItemsImages)
                image.SetActive(false);
	    }

		
			
	        // Each branch compares the whole label. A prefab whose name differs in spacing, case
	        // or suffix matches nothing and leaves the cost text and pictures as the previous call
	        // left them.
	        if (TextControlSelectedPrefab.text == "Selected Prefab : Campfire")
            {
			Resources.text = "2 x 原木";

			
		    foreach (var image in BuildItemsImages)
            {
			   image.SetActive(false);
			BuildItemsImages[0].SetActive(true);
	        }


	    }
			
	        if (TextControlSelectedPrefab.text == "Selected Prefab : LongLeafBed")
			{
			Resources.text = "5 x 长叶";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[1].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Sleeping Bag")
			{
			Resources.text = "10 x 布料";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[2].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Tent & Sleeping Bag")
			{
			Resources.text = "20 x 布料";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[3].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : AnimalTrap")
			{
			// Some entries list two or three materials in one comma-separated string; the text is
			// shown as is and is not parsed.
			Resources.text = "10 x 木板, 1 x 布料";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[4].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : FishTrap")
			{
			Resources.text = "10 x 木板, 1 x 布料";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[5].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Furnace")
			{
			Resources.text = "20 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[6].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : WorkBench")
			{
			Resources.text = "20 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[7].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Raft")
			{
			Resources.text = "5 x 原木, 5 x 木板s, 5 x 布料";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[8].SetActive(true);
	        }


	    }



			
			TextControlMode.text = "放置模式：" + Placement.CurrentMode;
			
	}

	public void updatemenu()
{
		// As on the stone panel, slot 0 is switched on first. It stays on only if the selection
		// uses slot 0, matches no entry, or no placement was found.
		BuildItemsImages[0].SetActive(true);
		UpdateControls();
		UpdateInformations();
}

	private void UpdateInformations()
	{
		if (Placement == null)
			return;

		TextInformationSwitchPrefab.text = "切换预制件：鼠标滚轮 上/下";
		TextInformationValidatePrefab.text = "校验行为：" + Placement.ValidateActionKey;
		TextInformationCancelPrefab.text = "取消动作：" + Placement.CancelActionKey;
		TextInformationLockScreen.text = "锁定/解锁屏幕 : 右键 / Esc键";

		if (thescript != null)
		{
			TextInformationActivePlacementMode.text = "主动放置模式:" + thescript.PlacementModeActionKey;
			TextInformationActiveDestructionMode.text = "主动销毁模式:" + thescript.DestructionModeActionKey;
			
		}

		// Only written when the singleton instance exists; otherwise the label keeps whatever text
		// it had.
		if (UISelectionMenu.Instance != null)
			TextInformationAdvancedSelectionMenu.text = "高级选择菜单：" + UISelectionMenu.Instance.TriggerKey;
	}
}
