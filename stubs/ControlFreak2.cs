// Replacement of the Control Freak 2 touch-input plug-in, not its code: keys read Unity's Input,
// and the cursor state is kept as set.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
        public static bool GetKeyUp(KeyCode key) { return Input.GetKeyUp(key); }
    }

    public static class CFCursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }
}
