/*
 * Keeps an on-screen build panel in step with the scene's placement component for stone, brick,
 * concrete and metal pieces. Awake finds the first EbsPlacement in the scene and fills both the
 * controls and the hint texts. LetsUpdate and updatemenu repeat that refresh when called from
 * outside, and LetsUpdate retries the search if it failed before. UpdateControls writes the
 * selected piece's name into a label, then matches that exact label text against a fixed list to
 * show one cost text and one picture from BuildItemsImages. UpdateInformations fills the key hints
 * from the placement component and, when assigned, from the first-person placement script.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;

public class StoneBuildUi : MonoBehaviour
{
	/// <summary>
	/// Index order matters. UpdateControls refers to slots 0 to 32 by number, one per piece, so the
	/// array needs at least 33 entries in the same order as the branches, or selecting a later
	/// piece throws an index error.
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

	/// <summary>
	/// Optional; when left unassigned, UpdateInformations leaves the placement and destruction mode
	/// hints untouched.
	/// </summary>
	public EbsFirstPersonPlacement thescript;

	/// <summary>
	/// Shared by every refresh method; both UpdateControls and UpdateInformations return at once
	/// while it is null.
	/// </summary>
	private EbsPlacement Placement;

//reset all the images and prices so only the one that is selected is visable and the price is correct
	void Awake()
	{
		// Takes the first active EbsPlacement Unity finds, or null if none exists yet, in which
		// case the two calls below return without changing anything.
		Placement = FindObjectOfType<EbsPlacement>();

		UpdateControls();

		UpdateInformations();
     
	}
//update the price and images when thebutton is pressed
	public void LetsUpdate()
{
     // If no placement component was found yet, this call searches again before the refresh.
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
        // With no placement found yet there is nothing to show.
        if (Placement == null)
            return;

        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);
        // The label text doubles as the lookup key for the branches below. A prefab's name must
        // equal the text after the prefix exactly, case and spacing included, for its cost and
        // picture to appear.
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

		
			
            
	        // The branches are separate ifs, but each tests a different text, so at most one runs
	        // per call; when the label was cleared above, none runs.
	        if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Foundation")
            {
			Resources.text = "5 x 石头";

			
		    // Each pass hides the current image and re-shows the chosen slot, so after the loop
		    // only that slot is active. For example, with three images the passes hide 0, 1 and 2
		    // in turn and show 0 each time, ending with only image 0 on. With an empty array the
		    // loop never runs and the slot is never read.
		    foreach (var image in BuildItemsImages)
            {
			   image.SetActive(false);
			BuildItemsImages[0].SetActive(true);
	        }


	    }
			
	        // Pillars cost 2 of the material; most other stone, brick and concrete pieces below
	        // cost 3, and the two foundations cost 5.
	        if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Pillar")
			{
			Resources.text = "2 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[1].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[2].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Stone DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[3].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Floor")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[4].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[5].SetActive(true);
	        }


	    }

		// The Brick1, Brick2, Round and Pattern entries that follow reuse the same cost text and
		// differ only in which slot they show, slots 6 through 29.
		if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[6].SetActive(true);
	        }


	    }

		if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[7].SetActive(true);
	        }


	    }

        if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[8].SetActive(true);
	        }


	    }

      if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[9].SetActive(true);
	        }


	    }

    if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[10].SetActive(true);
	        }


	    }

    if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[11].SetActive(true);
	        }


	    }

    if (TextControlSelectedPrefab.text == "Selected Prefab : Round Stone DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[12].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Round Stone Wall")
		{
			Resources.text = "3 x 石头";

			
		foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[13].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Round Stone Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[14].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[15].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[16].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[17].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[18].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[19].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[20].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[21].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[22].SetActive(true);
	        }


	   }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[23].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[24].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[25].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[26].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 DoorWay")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[27].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Window")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[28].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Wall")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[29].SetActive(true);
	        }


	    }

	// Concrete Foundation takes the same cost text as Stone Foundation, 5 of the material, and
	// uses slot 30.
	if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Foundation")
			{
			Resources.text = "5 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[30].SetActive(true);
	        }


	    }

	if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Floor")
			{
			Resources.text = "3 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[31].SetActive(true);
	        }


    }

	// Metal Door is the only entry priced in a second material, at 10, and its slot 32 is the
	// highest index the method reads.
	if (TextControlSelectedPrefab.text == "Selected Prefab : Metal Door")
	{
		Resources.text = "10 x 金属";


		foreach (var image in BuildItemsImages)
		{
			image.SetActive(false);
			BuildItemsImages[32].SetActive(true);
		}


	}



			
			// Written on every call that gets past the null check, whether or not a piece is
			// selected, so the mode still shows when the other labels are cleared.
			TextControlMode.text = "放置模式：" + Placement.CurrentMode;
			
	}

	/// <summary>
	/// Forces slot 0 on before refreshing. If a listed piece is selected, UpdateControls hides it
	/// again unless that piece uses slot 0. If nothing is selected, all images are hidden. If the
	/// name matches no entry, or no placement was found, slot 0 stays on beside whatever was
	/// already showing.
	/// </summary>
	public void updatemenu()
{
		BuildItemsImages[0].SetActive(true);
		UpdateControls();
		UpdateInformations();
}

	/// <summary>
	/// Touches only the hint labels: the fixed texts plus the validate and cancel key names read
	/// from the placement component. It leaves the selected-piece, cost and mode labels to
	/// UpdateControls.
	/// </summary>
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
	}
}
