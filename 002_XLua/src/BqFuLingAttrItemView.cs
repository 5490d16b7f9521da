using UnityEngine;
using LogicLibrary;
using UnityEngine.EventSystems;
using AllaNor;

/// <summary>
/// 附灵属性项
/// </summary>
public class BqFuLingAttrItemView : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// 附灵属性类型名称
    /// </summary>
    public UILabel attrName_lbl;
    /// <summary>
    /// 附灵属性类型值
    /// </summary>
    public UILabel attrValue_lbl;

    /// <summary>
    /// 宝器面板逻辑
    /// </summary>
    private BaoQiPanelLogic panelLogic;

    /// <summary>
    /// 添加UI事件侦听
    /// </summary>
    void AddUIListeners()
    {

    }

    /// <summary>
    /// 添加事件侦听
    /// </summary>
    void AddListeners()
    {

    }


    /// <summary>
    /// 移除事件侦听
    /// </summary>
    void RemoveListeners()
    {


    }

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    public void InitShow(BqBeadAttrData attrData = null)
    {
        // attrData defaults to null but is dereferenced here, so callers must always pass an
        // entry.
        attrName_lbl.text = Global.GetAttributeName(attrData.attrId);
        // The raw value is cast to int before percent formatting with 2 as the second argument, so
        // any fractional part is dropped first.
        attrValue_lbl.text = Global.GetTip("BaoQiPanel_Tip_15", GetPanelLogic().AttrValueGetPercent((int)attrData.attrValue, 2));
    }

    /// <summary>
    /// 获取面板逻辑
    /// </summary>
    BaoQiPanelLogic GetPanelLogic()
    {
        // The panel logic is fetched lazily once and cached for later calls on this item.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }

        return panelLogic;
    }


    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound() // 公共
    {
        Global.OpenCloseSound();
    }
}
