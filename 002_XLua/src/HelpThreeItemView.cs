/*
 * A help row that shows a description chosen by its type and, for type 2, opens an award popup
 * when the icon is clicked. Init stores the type, the award string and the parent panel, then sets
 * the text. Type 1 formats the award string into tip HelpUpgrade_10, and every other type uses
 * HelpUpgrade_11. On a type 2 click, the AwardObjView is moved under the parent panel, shown, and
 * given the award string along with this row, so that closing it returns it under this row.
 */
using UnityEngine;
using AllaNor;

public class HelpThreeItemView : MonoBehaviour
{
    #region 组件参数

    public UILabel desTxt_lbl;

    public UISprite itemIcon_spr;

    public AwardObjView AwardObj;

    public GameObject iconBtn;

    #endregion

    #region 参数  

    private int itemType = 0;

    private string Awardstr;

    public HelpUpgradeThreePanelView panelData;
    #endregion

    #region 消息监听

    /// <summary>
    /// 添加UI消息监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.iconBtn).onClick = ClickIcon;
    }

    /// <summary>
    /// 添加消息监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    private void RemoveListeners()
    {
    }
    void Awake()
    {
        AddUIListeners();
    }
    #endregion

    public void Init(int _count,string _str, HelpUpgradeThreePanelView _view)
    {
        // The first argument is stored as the row type, which selects the text and whether clicks
        // open the popup.
        this.itemType = _count;
        this.Awardstr = _str;
        this.panelData = _view;
        this.SetData();
    }
    #region 界面显示

    private void SetData()
    {
        if (this.itemType == 1)
        {
            this.desTxt_lbl.text = Global.GetTip("HelpUpgrade_10", Awardstr);
        }
        else
        {
            this.desTxt_lbl.text = Global.GetTip("HelpUpgrade_11");
        }      
    }

    #endregion

    #region 声音
    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
    #region 按钮点击事件
    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="go"></param>
    public void ClickIcon( GameObject go)
    {
        if (this.itemType == 2)
        {
            // Needs panelData from Init. Awardstr must use the "id;count|..." format that
            // AwardObjView.SetData parses.
            this.AwardObj.gameObject.transform.parent = panelData.gameObject.transform;
            GameObjectExpand.AFShow(this.AwardObj.gameObject);
            this.AwardObj.SetData(Awardstr, this);
        }
    }
    #endregion



}
