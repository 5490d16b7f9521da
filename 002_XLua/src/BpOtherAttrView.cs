using UnityEngine;
using LogicLibrary;
using UnityEngine.EventSystems;
using AllaNor;

/// <summary>
/// 类描述：附灵详情其他属性显示组件
/// </summary>
public class BpOtherAttrView : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// 类型名称
    /// </summary>
    public UILabel otherAttrName_lbl;

    /// <summary>
    /// 类型描述
    /// </summary>
    public UILabel otherAttrValue_lbl;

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
        // Listener hooks run in Awake so the matching removal in OnDestroy undoes them for the
        // life of the object.
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {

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
    public void InitShow(int attrId, long attrValue = 0)
    {
        // The name and value come from the same attribute id; the value is formatted by
        // GetAttributeNum and then wrapped by the tip template.
        otherAttrName_lbl.text = Global.GetAttributeName(attrId);
        // attrValue defaults to 0, so calling with only an id shows the formatted zero value for
        // that attribute.
        otherAttrValue_lbl.text = Global.GetTip("BaoQiPanel_Tip_6", Global.GetAttributeNum(attrId, attrValue));
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound() // 公共
    {
        Global.OpenCloseSound();
    }
}
