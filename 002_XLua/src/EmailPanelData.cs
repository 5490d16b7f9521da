/*
 * Backs the mail panel. Awake creates the LogicLibrary.EmailPanelLogic object, and Start,
 * OnDestroy and the button handlers each send an EmailPanelData_ message with this component as
 * payload. ShowData sends a dictionary keyed "this", "title", "content", "istate" and "type", and
 * ShowFuJian one keyed "this", "items" and "istate", so the handler reads values by those exact
 * keys. The public fields are the widgets and list state the handler works on.
 */
using UnityEngine;
using AllaNor;
using System.Collections.Generic;

public class EmailPanelData : MonoBehaviour
{
    public Transform LeftList;
    public UIGrid mTtemParent;
    public GameObject mItem;
    public UILabel mTitle;
    /// <summary>
    /// Starts empty, and HideInInspector keeps it out of the inspector, so entries can only be
    /// added from code.
    /// </summary>
    [HideInInspector]public List<EmailItemData> ItemList = new List<EmailItemData>();
    public UILabel mContent;
    public Transform mFuJianList;
    public UIGrid mFuJianParent;
    public UILabel mTile;
    public UILabel mFromName;

    /// <summary>
    /// Starts at -1, which is outside any valid list index.
    /// </summary>
    [HideInInspector]public int mNowEmail_Index = -1;
    public UILabel mDescLab;
    public Transform mDeleteBtn;
    public UISprite mRecieveBtn;
    public Transform None_tf;

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.EmailPanelLogic");  // 所有热更脚本 单例类初始化 写在此处

        MsgDispatch.SendMsg("EmailPanelData_Awake", this);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("EmailPanelData_OnDestroy", this);
    }

    private void Start()
    {
        MsgDispatch.SendMsg("EmailPanelData_Start",this);
    }

    public void DeleteEmail_Msg()
    {
        var args = new Dictionary<string, object> {
            {"this", this},
            };
        MsgDispatch.SendMsg("EmailPanelData_DeleteEmail_Msg", this);
    }

    public void DeleteAllEmail_Msg()
    {
        MsgDispatch.SendMsg("EmailPanelData_DeleteAllEmail_Msg", this);
    }

    public void GetAll_FuJian()
    {
        MsgDispatch.SendMsg("EmailPanelData_GetAll_FuJian", this);
    }

    public void Get_FuJian()
    {
        MsgDispatch.SendMsg("EmailPanelData_Get_FuJian", this);
    }

    public void ShowData(string title,string content, int istate, int type)
    {
        var args = new Dictionary<string, object> {
            {"this", this},
            {"title", title},
            {"content", content},
            {"istate", istate},
            {"type",type}
            };
        MsgDispatch.SendMsg("EmailPanelData_ShowData", args);
    }

    /// <summary>
    /// items defaults to null, and that null is put into the dictionary unchanged.
    /// </summary>
    public void ShowFuJian(int istate, List<Dictionary<string, int>> items = null)
    {
        var args = new Dictionary<string, object> {
            {"this", this},
            {"items", items},
            {"istate", istate}
            };
        MsgDispatch.SendMsg("EmailPanelData_ShowFuJian", args);
    }

    public void LingquSucess()
    {
        // Unlike the other messages, this one carries no payload.
        MsgDispatch.SendMsg("EmailPanelData_LingquSucess");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
