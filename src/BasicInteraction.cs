/*
 * Casts a ray each frame from the centre of the main camera's view and lets the player act on what
 * it hits by releasing InteractionKey through ControlFreak2 input. Each kind of target is found by
 * testing the hit collider for a component. Item names are shown on sight, while crates, leaves,
 * loot, tent doors, doors, flaps and fireplaces act only on key release. IsOver is set by the
 * door, flap and fireplace checks and drives the "Interact" label drawn in OnGUI. The hand image
 * shows while a tent door is under the ray.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;



public class BasicInteraction : MonoBehaviour
{
    public GUIStyle Font;
    public LayerMask Layers;
    private bool IsOver;

    /// <summary>
    /// Both are looked up by object name in Start, so scene objects named Hand and MsgTextInteract
    /// with these components must exist before the first Update.
    /// </summary>
    private Image hand;
    private Text msgTextInteract;

    public GameObject ChatButton;
    public GameObject SearchButton;

    public const int Default = 0;
    public const int TransparentFX = 1;
    public const int IgnoreRaycast = 2;
    public const int Water = 4;
    public const int MovableObject = 21;
    public const int Ragdoll = 22;
    public const int RemotePlayer = 23;
    public const int IgnoreBullets = 24;
    public const int Enemy = 25;
    public const int Pickup = 26;
    public const int Trigger = 27;
    public const int MovingPlatform = 28;
    public const int Debris = 29;
    public const int LocalPlayer = 30;
    public const int Weapon = 31;
    public const int EbsAttachment = 9;
    public const int Seawater = 27;
    

    [Header("Interaction Settings")]
    public float InteractionDistance = 3f;
    public float InteractionWaterDistance = 2f;
    public KeyCode InteractionKey = KeyCode.E;
    /// <summary>
    /// The mask is inverted, so the ray hits every layer except the eight listed. For example,
    /// LocalPlayer adds bit 1 &lt;&lt; 30, so the player's own colliders never block the ray.
    /// </summary>
    private int layerMask = ~(1 << LocalPlayer | 1 << Debris | 1 << Trigger | 1 << Pickup | 1 << IgnoreBullets | 1 << EbsAttachment | 1 << Water | 1 << IgnoreRaycast);

    
    void Start()
    {
        
        hand = GameObject.Find("Hand").GetComponent<Image>();
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
    }

    void OnGUI()
    {
        if (IsOver)
        {
            // A 300 by 40 box centred horizontally and 40 pixels below screen centre; on a 1920 by
            // 1080 screen it starts at (810, 580).
            GUI.Label(new Rect((Screen.width / 2) - 150, (Screen.height / 2) + 40, 300, 40), "Interact", Font);
        }
    }

    void Update()
    {
        // The origin sits 0.1 units in front of the main camera at the view centre, but the
        // direction comes from this object's transform, not the camera's.
        Ray ray = new Ray(Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0.1f)), transform.forward);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask) && hit.collider.GetComponent<GetItemName>() != null)
            {
                hit.collider.GetComponent<GetItemName>().ShowName();
            }
            // A missed cast leaves hit at its default value with no collider, so looking at
            // nothing clears the flag and the message text.
            if (hit.collider == null)
            {
                IsOver = false;
                msgTextInteract.text = string.Empty;
            }

        // Each target kind casts again and checks for its own component; the action fires only in
        // the frame the key is released.
        if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask) && hit.collider.GetComponent<TreasureItem>() != null)
            {
                if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        hit.collider.GetComponent<TreasureItem>().OpenCrate();
                    }
            }

        if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask) && hit.collider.GetComponent<PickupLeaf>() != null)
            {
                if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        hit.collider.GetComponent<PickupLeaf>().takeitem();
                    }
            }

        if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask) && hit.collider.GetComponent<SearchLoot>() != null)
            {
                if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        hit.collider.GetComponent<SearchLoot>().SearchAndTakeLoot();
                    }
            }
        if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask))
            {
                if (hit.collider.GetComponent<TentDoor>() != null)
                    {
                        // The hand image is on while a tent door is under the ray and off
                        // otherwise.
                        hand.enabled = true;
                if (hit.collider.GetComponent<TentDoor>().open == false)
                        {
                            if (CF2Input.GetKeyUp(InteractionKey))
                            {
                                hit.collider.GetComponent<TentDoor>().openzip();
                                // The door is open now: the close check below must not take this same release.
                                return;
                            }
                        }
                    }
                else
                    {
                        hand.enabled = false;
                    }
                // This second pass handles closing; on a key release it can only act when the door
                // was already open, since opening returns early.
                if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask))
                {
                    if (hit.collider.GetComponent<TentDoor>() != null)
                    {
                        hand.enabled = true;
                        if (hit.collider.GetComponent<TentDoor>().open == true)
                        {
                            if (CF2Input.GetKeyUp(InteractionKey))
                            {
                                hit.collider.GetComponent<TentDoor>().closezip();
                            }
                        }
                    }
                    else
                    {
                        hand.enabled = false;
                    }
                }
            if (Physics.Raycast(ray, out hit, InteractionDistance, layerMask))
                {
                    // The else-if chain means the first matching component wins, in the order
                    // door, flap, fireplace; a hit on anything else clears IsOver.
                    if (hit.collider.GetComponent<DoorScript>())
                    {
                        IsOver = true;
                        if (CF2Input.GetKeyUp(InteractionKey))
                        {
                            hit.collider.GetComponent<DoorScript>().Interaction();
                        }
                    }
                    else if (hit.collider.GetComponent<FlapScript>())
                    {
                        IsOver = true;
                        if (CF2Input.GetKeyUp(InteractionKey))
                        {
                            hit.collider.GetComponent<FlapScript>().Interaction();
                        }
                    }
                    else if (hit.collider.GetComponent<FirePlaceBurning>())
                    {
                        IsOver = true;
                        if (CF2Input.GetKeyUp(InteractionKey))
                        {
                            hit.collider.GetComponent<FirePlaceBurning>().givewood();
                        }
                    }
                    else
                        {
                            IsOver = false;
                        }
                    
                }
                else
                {
                    IsOver = false;
                }
            }
    }
}
