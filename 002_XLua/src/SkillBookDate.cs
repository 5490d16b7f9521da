/*
 * Data for a skill book panel: items keyed by int id, a title, a bottom tip, button text, a book
 * type and two optional callbacks for buy and background clicks, all set once by the constructor.
 */
using System.Collections.Generic;

//技能书界面信息
public class SkillBookDate
{
    //技能书id
    public Dictionary<int, string> itemDic = new Dictionary<int, string>();

    
    public delegate void ClickBg(BookItemView item);
    public string titleName;

    public string DownTip;

    public delegate void ClickBuyBtn(BookItemView item);

    //购买按钮的回调
    public ClickBuyBtn buyBtnCallBack;

    //背景点击回调
    public ClickBg bgBtnCallBack;

    //购买按钮文字
    public string btnName;

    public UtilBookType bookType;


    /// <summary>
    /// Keeps the caller's dictionary reference rather than copying it.
    /// </summary>
    public SkillBookDate(Dictionary<int,string> itemDic,UtilBookType bookType,string titleName,string DownTip, string btnName=null,
        ClickBuyBtn buyBtnCallBack=null,ClickBg bgBtnCallBack=null)
    {
        this.itemDic = itemDic;
        this.titleName = titleName;
        this.DownTip = DownTip;
        this.btnName = btnName;
        this.bookType = bookType;

        this.buyBtnCallBack = buyBtnCallBack;
        this.bgBtnCallBack = bgBtnCallBack;
    }

}
