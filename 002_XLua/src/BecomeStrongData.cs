/*
 * Shows a timed list of buttons built from an id-to-label dictionary and sends clicks on to other
 * panels. InitData fills the grid with BecomeStrongItem copies, sets the lower button's text and
 * starts a real-time countdown that hides the panel. Each item broadcasts its id on
 * "BecomeStrongLogic_ClickItem". OnClickItem receives that id, hides this panel and opens the
 * target. OnClickStrengthen picks its target from the button type held by ChangeStrongerLogic, and
 * OnDisable clears the grid so the next InitData starts empty.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using InterMsg;
using LogicLibrary;

public class BecomeStrongData : MonoBehaviour
{
    public UIScrollView m_scrollView;
    public UIGrid m_itemGrid;
    public UISprite m_gou;
    public GameObject m_mask;
    public BecomeStrongItem m_becomeStrongItem;
    /// <summary>
    /// Kept inverted against m_gou: the check sprite is shown while this is false, and ClickGouXuan
    /// flips both and broadcasts the new value.
    /// </summary>
    public bool m_ifShow = true;
    /// <summary>
    /// Seconds of real time, unaffected by Time.timeScale, before Close hides the panel.
    /// </summary>
    public float m_autoHideTime;
    private ChangeStrongerLogic strongerLogic;

    public UILabel DownBtnName_lbl;
    #region  Normal Function
    /// <summary>
    /// Subscribes before any item can be clicked. The grid's reposition callback resets the scroll
    /// view, so the list starts at its first item after each layout.
    /// </summary>
    void Awake()
    {
        MsgDispatch.AddListener("BecomeStrongLogic_ClickItem", OnClickItem);
        m_itemGrid.onReposition = ResetPosition;
        BoxColliderExpand.AFAdjustToMatchNGUIWidget(m_mask.GetComponent<BoxCollider>());
        Initdefault();
        strongerLogic = ModelManager.Instance.Get<ChangeStrongerLogic>();
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so iterating the grid's children while
    /// destroying them visits each one, and the grid is empty before the next InitData.
    /// </summary>
    void OnDisable()
    {
        foreach (Transform tf in m_itemGrid.transform)
        {
            GameObject.Destroy(tf.gameObject);
        }
        if (gameObject.activeSelf == true)
            GameObjectExpand.AFHide(gameObject);
    }

    /// <summary>
    /// Removes the click listener so a destroyed panel receives no more item clicks, then tells
    /// other listeners this panel is gone.
    /// </summary>
    void OnDestroy()
    {
        MsgDispatch.RemoveListener("BecomeStrongLogic_ClickItem", OnClickItem);
        MsgDispatch.SendMsg("BecomeStrongLogic_OnDestroy", null, true);
    }

    void Initdefault()
    {
        m_gou.enabled = false;
    }

    /// <summary>
    /// param must be a Dictionary&lt;int, string&gt; of item id to label, or the cast throws. Every
    /// entry except id 1295 becomes a new item under the grid, and the layout and countdown start
    /// only after all items exist.
    /// </summary>
    public void InitData(object param)
    {
        m_mask.transform.localPosition = Vector3.zero;
        foreach (var item in (Dictionary<int, string>)param)
        {
            if (CanAddItem(item.Key))
            {
                BecomeStrongItem go = (BecomeStrongItem)GameObject.Instantiate(m_becomeStrongItem);
                go.transform.parent = m_itemGrid.transform;
                go.transform.localScale = Vector3.one;
                go.SetName(item.Key,item.Value);
            }
        }
        SetBtnName();
        // Lays the grid out on its next update, which then calls ResetPosition through
        // onReposition.
        m_itemGrid.repositionNow = true;
        StartCountTime();
    }

    bool CanAddItem(int id)
    {
        if (id == 1295)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Leaves the label unchanged when there is no current button or no record for its type.
    /// </summary>
    public void SetBtnName()
    {
        StrongerButtonOrderOfPushDB db;
        if (strongerLogic.GetStrongerBtn() == null)
        {
            return;
        }
        db = JsonDB.Get_StrongerButtonOrderOfPushDB(strongerLogic.GetStrongerBtn().nType);
        if(db!=null)
        {
            DownBtnName_lbl.text = db._showText;
        }
    }

    /// <summary>
    /// The target follows nType. Types 1 to 5 always hide and open a panel. Type 6 and the
    /// no-button case open 1295 only if both checks pass, and otherwise keep this panel visible.
    /// Any other type does nothing.
    /// </summary>
    public void OnClickStrengthen()
    {
        //根据按钮ID跳转
        Global.PlayTabSound();
        if (strongerLogic.GetStrongerBtn() != null)
        {
             switch (strongerLogic.GetStrongerBtn().nType)
            {
                case 1:
                    GameObjectExpand.AFHide(gameObject);
                    SystemOpenUtil.OpenPanel(10003, null);
                    break;
                case 2:
                    GameObjectExpand.AFHide(gameObject);
                    SystemOpenUtil.OpenPanel(1128);
                    break;
                case 3:
                    GameObjectExpand.AFHide(gameObject);
                    SystemOpenUtil.OpenPanel(1128);
                    break;
                case 4:
                    GameObjectExpand.AFHide(gameObject);
                    SystemOpenUtil.OpenPanel(1332);
                    break;
                case 5:
                    GameObjectExpand.AFHide(gameObject);
                    SystemOpenUtil.OpenPanel((int)DefineDataUIID.UIID.DailyPanel, (System.Int32)2, false, null, 2000);
                    break;
                case 6:
                    if (SystemOpenUtil.CheckSystemOpen(1295)&&SystemOpenUtil.CheckUIDOpen("1295"))
                    {
                        GameObjectExpand.AFHide(gameObject);
                        SystemOpenUtil.OpenPanel(1295);
                    }
                    break;
            }
        } else
        {
            if (SystemOpenUtil.CheckSystemOpen(1295) && SystemOpenUtil.CheckUIDOpen("1295"))
            {
                GameObjectExpand.AFHide(gameObject);
                SystemOpenUtil.OpenPanel(1295);
            }
        }
    }

    void AddChangeStrongBtn()
    {
        BecomeStrongItem item = Global.AddWidget<BecomeStrongItem>(m_itemGrid.transform, m_becomeStrongItem.gameObject);
        item.SetName(1295, Global.GetTip("D_C_L_10787"));
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    public void StartCountTime()
    {
        // Stopping first means repeated calls restart the countdown instead of running several
        // timers.
        StopAllCoroutines();
        StartCoroutine(Close());
    }

    private void ResetPosition()
    {
        m_scrollView.ResetPosition();
    }

    private void CloseSelf()
    {
        GameObjectExpand.AFHide(gameObject);
    }
    #endregion
    #region  Button Click Function
    #endregion
    #region  Logic Function

    IEnumerator Close()
    {
        yield return new WaitForSecondsRealtime(m_autoHideTime);
        CloseSelf();
    }

    /// <summary>
    /// param is the id boxed as int by BecomeStrongItem.OnClick, and the panel hides before any
    /// target opens.
    /// </summary>
    void OnClickItem(object param)
    {
        GameObjectExpand.AFHide(gameObject);
        int clickType = (int)param;
        switch (clickType)
        {
            case 1:
                // Uses one of the first bag entry whose type is 1456 and stops searching; with no
                // such item, nothing is used.
                foreach (KeyValuePair<Int32, InterItem> pair in Global.mInterClient.BagItemDic)
                {
                    if (pair.Value.mTypeID == 1456)
                    {
                        Global.mInterClient.BagUseItem(pair.Key, 1456, 1, 0, 0);
                        break;
                    }
                }
                break;
            // These ids open their panel with the argument 1; all other ids pass null.
            case 1241:
            case 1244:
            case 1247:
            case 1250:
            case 1259:
            case 1262:
            case 1265:
                SystemOpenUtil.OpenPanel(clickType, 1);
                break;
            default:
                SystemOpenUtil.OpenPanel(clickType, null);
                break;
        }
    }

    void ClickGouXuan()
    {
        m_ifShow = !m_ifShow;
        m_gou.enabled = !m_ifShow;
        MsgDispatch.SendMsg(LocalMsgType.SET_BECOME_STRONG_BUTTON_ACTIVE, m_ifShow);
    }
    #endregion
}
