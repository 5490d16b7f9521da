using UnityEngine;
using LogicLibrary;
using UnityEngine.EventSystems;
using AllaNor;

/// <summary>
/// 宝器详情组件项
/// </summary>
public class BqAttrRView : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// 宝器属性类型名称
    /// </summary>
    public UILabel bqAtrRName_lbl;
    /// <summary>
    /// 宝器属性类型值
    /// </summary>
    public UILabel bqAtrRValue_lbl;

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
        // Hooks are registered in Awake and released in OnDestroy, keeping each registration
        // paired with one removal.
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
    public void InitShow(int attrId = 0, float attrValue = 0f)
    {
        // Both labels derive from attrId; the default of 0 still produces a lookup, not a blank
        // row.
        bqAtrRName_lbl.text = Global.GetAttributeName(attrId);
        // The float value is formatted per attribute before the tip template wraps it.
        bqAtrRValue_lbl.text = Global.GetTip("BaoQiPanel_Tip_3", Global.GetAttributeNum(attrId, attrValue));
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound() // 公共
    {
        Global.OpenCloseSound();
    }
}
