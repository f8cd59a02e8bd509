/*
 * Keeps a wood-building HUD in step with the scene's EbsPlacement component: it shows the selected
 * piece's name, its cost and a matching picture, the current placement mode, and the keys for each
 * action. Awake finds the placement component once and fills every label. LetsUpdate, updatemenu,
 * UpdateControls and UpdateInformations can be called later by buttons or other scripts to refresh
 * the HUD. UpdateControls first writes the selected prefab's name into its label, then picks the
 * cost and picture by matching that label's full text, so those two steps must stay in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;

/// <summary>
/// Wood version of the menu; unlike the other two, its refresh methods are public, so other scripts
/// can call them directly.
/// </summary>
public class WoodBuildUI : MonoBehaviour
{
	/// <summary>
	/// Index order is fixed by UpdateControls: slot 0 is Log Wall and each later check uses the
	/// next slot, so reordering the array in the inspector shows the wrong picture for a piece.
	/// </summary>
	public GameObject[] BuildItemsImages;  //Stores all images of the buildable items

	[Header("UI Controls Settings")]
	public Text TextControlSelectedPrefab;
    /// <summary>
    /// Inside this class the name Resources means this field, so Unity's Resources class would have
    /// to be written as UnityEngine.Resources here.
    /// </summary>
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
	/// Optional; when it is unset, the two active-mode labels keep whatever text they already had.
	/// </summary>
	public EbsFirstPersonPlacement thescript;

	/// <summary>
	/// Cached in Awake or LetsUpdate; while it stays null, both refresh methods return without
	/// touching any label.
	/// </summary>
	private EbsPlacement Placement;

//reset all the images and prices so only the one that is selected is visable and the price is correct
	void Awake()
	{
		// FindObjectOfType returns an active EbsPlacement in the scene, or null when there is
		// none, in which case the two refresh calls below do nothing.
		Placement = FindObjectOfType<EbsPlacement>();

		UpdateControls();

		UpdateInformations();
     
	}
//update the price and images when thebutton is pressed
	public void LetsUpdate()
{
     // Searches again when no placement was found yet, then refreshes with what it found.
     if (Placement == null)
     {
			Placement = FindObjectOfType<EbsPlacement>();
	}
			
		UpdateControls();
		UpdateInformations();
}
//updates the information on the ui when the selected item changes
	public void UpdateControls()
	{
        // Does nothing until a placement component has been found.
        if (Placement == null)
            return;

        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);
	        // The name checks below compare against this exact string, prefix included, so
	        // renaming a prefab or changing this prefix needs the same change in the matching
	        // check.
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

			
	        // BuildItemsImages must hold at least 23 entries, ending with Wooden Ladder at index
	        // 22.
	        if (TextControlSelectedPrefab.text == "Selected Prefab : Log Wall")
            {
			Resources.text = "5 x 原木";

			
		    // The selected slot is switched on again on every pass, but the last pass switches it
		    // off when it is the last array slot.
		    foreach (var image in BuildItemsImages)
            {
			   // Each pass turns one picture off and then turns slot 0 on again, so after the loop
			   // slot 0 is the only picture showing; with an empty array the loop never runs and
			   // nothing is turned on.
			   image.SetActive(false);
			BuildItemsImages[0].SetActive(true);
	        }


	    }
			
	        // Each check is its own if rather than an else-if, but every name differs, so at most
	        // one matches. A prefab name with no check here keeps the previous cost text and
	        // pictures.
	        if (TextControlSelectedPrefab.text == "Selected Prefab : Log Pillar")
			{
			Resources.text = "1 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[1].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Log DoorWay")
			{
			Resources.text = "3 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[2].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation")
			{
			Resources.text = "5 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[3].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Log Window")
			{
			Resources.text = "3 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[4].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Log Floor Roof")
			{
			Resources.text = "4 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[5].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Foundation")
			{
			Resources.text = "5 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[6].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Pillar")
			{
			Resources.text = "1 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[7].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Wall")
			{
			Resources.text = "3 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[8].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Window")
			{
			Resources.text = "2 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[9].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood DoorWay")
			{
			Resources.text = "3 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[10].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Door")
			{
			Resources.text = "2 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[11].SetActive(true);
	        }


	    }

			// For example, a CurrentPrefab named Wood Stair gives the label "Selected Prefab :
			// Wood Stair", so this branch sets the "10 x" cost text and slot 12 ends up as the
			// only picture shown.
			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Stair")
			{
			Resources.text = "10 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[12].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Floor")
			{
			Resources.text = "3 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[13].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Foundation")
			{
			Resources.text = "5 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[14].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Foundation")
			{
			Resources.text = "5 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[15].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Floor")
			{
			Resources.text = "3 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[16].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Floor")
			{
			Resources.text = "3 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[17].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWall")
			{
			// Mixed costs are listed as one string, such as 5 logs with 5 stone.
			Resources.text = "5 x 原木 , 5 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[18].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWallPillar")
			{
			Resources.text = "1 x 原木, 1 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[19].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseGate")
			{
			Resources.text = "12 x 原木, 2 x 石头";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[20].SetActive(true);
	        }


	    }

			// Log Foundation Stairs uses slot 21 although it is a log piece, so slot numbers
			// follow the order of these checks, not the material.
			if (TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation Stairs")
			{
			Resources.text = "5 x 原木";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[21].SetActive(true);
	        }


	    }

			if (TextControlSelectedPrefab.text == "Selected Prefab : Wooden Ladder")
			{
			Resources.text = "10 x 木板";

			
		    foreach (var image in BuildItemsImages)
			{
			   image.SetActive(false);
			BuildItemsImages[22].SetActive(true);
	        }


	    }


			
			// Set on every call once Placement exists, even when no prefab is selected;
			// CurrentMode is joined to the text as its string form.
			TextControlMode.text = "放置模式：" + Placement.CurrentMode;
			
	}

	/// <summary>
	/// Forces slot 0, which is Log Wall, on before the refresh.
	/// </summary>
	public void updatemenu()
{
		// If Placement is null or the selected name has no check, slot 0 stays on after the
		// refresh. A matched name other than Log Wall turns slot 0 off again, and an empty
		// selection turns every picture off.
		BuildItemsImages[0].SetActive(true);
		UpdateControls();
		UpdateInformations();
}

	public void UpdateInformations()
	{
		// Every Text field written here must be assigned in the inspector; only thescript is
		// checked for null.
		if (Placement == null)
			return;

		// Only the validate and cancel labels read their keys from Placement; the scroll-wheel
		// hint and the lock-screen hint are fixed text and do not follow key changes.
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
