/*
 * Shows one activity entry as a label on a background sprite whose colors reflect selection; Init1
 * fills it and marks it as an activity-type entry, and ClickItem then hands the item back to the
 * owning LevelSelectView, which decides what gets selected.
 */
using UnityEngine;

public class HuoDongItemView : MonoBehaviour 
{
    public UILabel huoDongName_lbl;
    public UISprite bgSpr_spr;
    public Color noSelect;
    public Color select;
    public Color btnSelect;
    public Color btnNoSelect;
    public bool isSelect;
    public InterMsg.TeamFunType teamFunType;//传递的竞技场信息
    public int type;//区分按钮所在的类型 0活动类型 1活动计划类型
    public LevelSelectView panelData1;
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void Init1(InterMsg.TeamFunType teamFunType, string _str, LevelSelectView panelData, bool _isselect = false)
    {
        huoDongName_lbl.text = _str;
        this.panelData1 = panelData;
        this.teamFunType = teamFunType;
        isSelect = _isselect;
        type = 0;
        ShuXing(isSelect);
    }

    /// <summary>
    /// Stores the new state and recolors both parts: the background takes btnSelect or btnNoSelect,
    /// and the label takes select or noSelect.
    /// </summary>
    public void ShuXing(bool isShow)
    {
        isSelect = isShow;
        if (isShow)
        {
            bgSpr_spr.color = btnSelect;
            huoDongName_lbl.color = select;
        }
        else
        {
            bgSpr_spr.color = btnNoSelect;
            huoDongName_lbl.color = noSelect;
        }
    }

    public void ClickItem()
    {
        // Only type 0, which Init1 sets, forwards the click; any other value makes the click do
        // nothing.
        if(type ==0)
        {
            panelData1.ClickHuoDongItem(this);
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
