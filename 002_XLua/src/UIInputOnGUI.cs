/*
 * Forwards key-down events from Unity's OnGUI loop to the UIInput on the same GameObject. Each
 * method first reads a static delegate slot: if one is set, Awake and OnGUI run it in place of
 * their own body, while the constructor runs it and then finishes.
 */
using XLua;

    [UnityEngine.RequireComponent(typeof(UIInput))]
    public class UIInputOnGUI : UnityEngine.MonoBehaviour
    {
        [System.NonSerialized]
        UIInput mInput;

        static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
        private void Awake()
        {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = __Hotfix0_Awake;
            if (__gen_delegate != null) {
                __gen_delegate( this );
                return;
            }
            // OnGUI relies on this cached reference, which is never set if the Awake slot replaces
            // this body.
            mInput = GetComponent<UIInput>();
        }

        static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnGUI;
        private void OnGUI()
        {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = __Hotfix0_OnGUI;
            if (__gen_delegate != null) {
                __gen_delegate( this );
                return;
            }
            // rawType keeps the original type even after another control has used the event, so
            // key presses still arrive.
            if (UnityEngine.Event.current.rawType == UnityEngine.EventType.KeyDown)
                mInput.ProcessEvent(UnityEngine.Event.current);
        }

        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public UIInputOnGUI()
        {
        // There is no early return here, so construction always completes after the delegate runs.
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null) {
                __gen_delegate( this );
            }
        }
    }
