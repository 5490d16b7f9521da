/*
 * Hands each lifecycle event and UI call of this item over to handlers through
 * MsgDispatch.SendMsg, using string keys that begin with "BackItemData_". Awake first creates the
 * "LogicLibrary.BackItemLogic" object through HotInterface and only then sends its own Awake
 * message. Calls that take arguments put them in a dictionary together with the component under
 * the key "this".
 */
using AllaNor;

using System.Collections.Generic;

using UnityEngine;
using XLua;



    public class BackItemData:MonoBehaviour
    {
    public UILabel jinB;
        public UISprite OK_Btn;
        //晶钻、仙玉
        public UIGrid iconGird;
        int id;
        void Awake()
        {
            // The logic object is created before the Awake message goes out, so these two calls
            // keep this order. The returned object lives only in this local.
            object typeObj = (object)HotInterface.InitObject("LogicLibrary.BackItemLogic");
            MsgDispatch.SendMsg("BackItemData_Awake", this, true);
        }

        void OnDestroy()
        {
            MsgDispatch.SendMsg("BackItemData_OnDestroy", this, true);
        }

        public void Colse()
        {
            MsgDispatch.SendMsg("BackItemData_Colse", this, true);
        }
        public void SetData(Dictionary<string, object> jsonData, int getBackTime)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            // The key names "this", "jsonData" and "getBackTime" form the message payload, so
            // renaming one changes what the message carries.
            param.Add("this", this);
            param.Add("jsonData", jsonData);
            param.Add("getBackTime", getBackTime);
            MsgDispatch.SendMsg("BackItemData_SetData", param, true);
        }
        public void JinBi(string str,Activitywindow.FindBackData findData)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("this", this);
            param.Add("msg", str);
            param.Add("findData", findData);
            MsgDispatch.SendMsg("BackItemData_JinBi", param, true);
        }
        public void XianYu(string str, Activitywindow.FindBackData findData)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("this", this);
            param.Add("msg", str);
            param.Add("findData", findData);
            // The gem path is sent under the key "BackItemData_ZhuanShi", which does not match the
            // method name.
            MsgDispatch.SendMsg("BackItemData_ZhuanShi", param, true);
        }

        public void Button_Click(string num)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("this", this);
            param.Add("num", num);
            MsgDispatch.SendMsg("BackItemData_Button_Click", param, true);

        }
    }
