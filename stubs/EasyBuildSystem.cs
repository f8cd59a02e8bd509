// Replacement of the Easy Build System plug-in, not its code: the pieces, the manager that holds
// them and the placement's selected piece, mode and keys, as the build menus read them.
using UnityEngine;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

namespace EasyBuildSystem.Scripts.Internal.Components.Prefab
{
    /// <summary>A buildable piece; the menus show its game object's name.</summary>
    public class EbsPrefab : MonoBehaviour
    {
        public int Id;
        public string Name;
    }
}

namespace EasyBuildSystem.Scripts.Internal.Managers
{
    public class EbsManager : MonoBehaviour
    {
        public static EbsManager Instance;
        public EbsPrefab[] Prefabs;

        private void Awake()
        {
            Instance = this;
        }

        public EbsPrefab[] GetAllPrefabs()
        {
            return Prefabs;
        }
    }
}

namespace EasyBuildSystem.Scripts.Internal
{
    public enum BuildMode { None, Placement, Destruction }

    public class EbsPlacement : MonoBehaviour
    {
        public EbsPrefab CurrentPrefab;
        public BuildMode CurrentMode;
        public KeyCode ValidateActionKey = KeyCode.Mouse0;
        public KeyCode CancelActionKey = KeyCode.Mouse1;
    }

    public class EbsFirstPersonPlacement : EbsPlacement
    {
        public KeyCode PlacementModeActionKey = KeyCode.B;
        public KeyCode DestructionModeActionKey = KeyCode.R;
    }
}
