/*
 * Shows one attribute line in a tip. InitShowInfo turns an attribute id and value into a name and
 * a formatted number, then writes both into the UILabel on the same object through a tip text
 * template.
 */
using LogicLibrary;
using UnityEngine;

public class ShenBingPracticeSpiritTipAttrItemView :MonoBehaviour
{
    #region
    void AddUIListeners()
    {
    }
    void AddListeners()
    {
    }
    void RemoveListeners()
    {
    }
    void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    // 显示属性信息
    public void InitShowInfo(int attrId = 0, long attrValue = 0)
    {
        string attrName = Global.GetAttributeName(attrId, false, 0, false, false);
        string strAttrNum = Global.GetAttributeNum(attrId, attrValue, false, 2);
        UILabel attrLabel = transform.GetComponent<UILabel>();
        // If the object has no UILabel, nothing is written.
        if (attrLabel != null)
        {
            attrLabel.text = Global.GetTip("WingLianLing_Tip_13", attrName, strAttrNum);
        }
    }

    /// <summary>
    /// 点击关闭播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
