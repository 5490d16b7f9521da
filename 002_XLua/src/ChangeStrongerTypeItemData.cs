/*
 * Tab button for one BecomeStrongTotalDB record. SetInfo stores the record and shows its name, and
 * BgClick broadcasts the item itself so the listening panel can make it the current tab.
 */
using AllaNor;
using UnityEngine;
using LogicLibrary;

public class ChangeStrongerTypeItemData : MonoBehaviour
{
    //按钮的按钮
    public UIButton bg_btn;

    //按钮的图片
    public UISprite bg_spr;

    //页签的名称
    public UILabel name_lbl;

    public GameObject redPoint_go;

    #region 数据变量

    private BecomeStrongTotalDB mDataInfo;
    public BecomeStrongTotalDB mDB
    {
        get
        {
            return mDataInfo;
        }
        private set
        {
            mDataInfo = value;
        }
    }

    #endregion

    #region 协议调用

    /// <summary>
    /// 按钮点击
    /// </summary>
    public void BgClick()
    {
        // Sends this instance as the payload. The panel's OnClickTypeItem compares it with its
        // current tab by reference.
        MsgDispatch.SendMsg("ChangeStrongerTypeItemData_BgClick", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region 生命周期

    private void Awake()
    {
        Reset();
    }

    #endregion

    #region 功能函数

    /// <summary>
    /// 重置
    /// </summary>
    private void Reset()
    {
        // Called from Awake so the name is blank and the red point hidden until SetInfo runs.
        name_lbl.text = "";
        bg_btn.gameObject.AFShow();
        bg_spr.gameObject.AFShow();
        name_lbl.gameObject.AFShow();
        redPoint_go.AFHide();
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="db"></param>
    public void SetInfo(BecomeStrongTotalDB db)
    {
        mDB = db;
        Fresh();
    }

    private void Fresh()
    {
        if (mDB != null)
        {
            name_lbl.text = mDB._name;
        }
    }
    #endregion
}
