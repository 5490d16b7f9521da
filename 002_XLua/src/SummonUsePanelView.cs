/*
 * Panel for using a summon item. Init takes the item id, looks up its SummonDB row, writes the tip
 * text with the current map's country and map name, and creates the item icon. ZhaojiClick sends a
 * C_S_UseSummon message through the Lua "Summon" channel and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Summon;

public class SummonUsePanelView : CustomBehavior 
{
    //关闭按钮
    public GameObject rTopClose_go;
    //放道具的地方
    public Transform itemParant_tf;
    //显示输入的内容
    public UILabel content_lbl;
    //左上角写着，你要召集怎样的一些人之类的话
    public UILabel tips_lbl;

    //召集按钮
    public GameObject zhaoji_go;
    //取消按钮
    public GameObject close_go;

    //输入的文本框
    public UIInput input;

    //召集卡的信息
    SummonDB summonDB = null;
	#region Unity回调
    void AddUIListeners()
	{
        UIEventListener.Get (zhaoji_go).onClick = ZhaojiClick;
        UIEventListener.Get (close_go).onClick = CloseClick;
        UIEventListener.Get (rTopClose_go).onClick = RTopCloseClick;
	}
	
	void AddListeners()
	{
	}
	
	void RemoveListeners()
	{
	}
	
	// Use this for initialization
	void Awake () 
	{
		AddUIListeners();
		AddListeners();
	}
	
	void OnDestroy()
	{
		RemoveListeners();
	}
	#endregion


	/// <summary>
	/// param must be a boxed int item id, or the cast throws.
	/// </summary>
	public override void Init (object param)
	{
        //param是道具的id
        int itemID = (int)param;
        //查数据库可知道召集卡的信息，比如显示左上角的文字
        summonDB = JsonDB.Get_SummonDB(itemID);
        // If there is no row, nothing is filled in and ZhaojiClick later returns without sending.
        if (summonDB != null)
        {
            //这个是给界面左上角的文字点赋值的，说你要召集怎样的人之类的话,
            mapinfoDB mapInfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            // The tip text is set only when both the map row and the country row exist; otherwise
            // the label keeps its existing text.
            if (mapInfoDB != null)
            {
                country_baseDB cDB = JsonDB.Get_country_baseDB(mapInfoDB._county);
                if (cDB != null)
                {
                    //召集范围-国家-地图名称,显示这个召集范围的。
                    tips_lbl.text = string.Format(summonDB._tips, StringHelper.BuildString(cDB._name, "-", mapInfoDB._mapname));
                }
            }
            //创建道具，就是里面显示的那个道具，道具的图标
            UtilItemParam item = new UtilItemParam();
            item.mTypeID = summonDB._nItemId;
            item.mParent = itemParant_tf;
            Global.uiMsgReceive.CreatPubItem(item);
        }
	}

    //当前页面存在输入框，在玩家输入的时候需要进行长度判断，输入错误需要给予相应的提示
    public void InputChangeOrSummit()
    {
        // Without a SummonDB row the limit is 20; otherwise it is twice the configured limit, so a
        // configured 10 allows 20 as counted by GetCharNum. Over-long text is cut back to the
        // limit after the tip is shown.
        int limit=20;
        if (summonDB != null)
            limit = summonDB._text_length_limit * 2;
        if (StringHelper.GetCharNum(input.value) > limit)
        {
            //最大允许输入内容为' +'个字符，请重新输入。
            Global.Alert(Global.GetTip("P&S_U_P&6"));
            input.value = StringHelper.SubCNstring(input.value, limit);
        }
    }
    //红色的关闭按钮
    public void RTopCloseClick(GameObject go)
    {
        PlaySound();
        // CloseClick itself plays no sound, so the sound is played here first.
        CloseClick(null);
    }
    //召集
    public void ZhaojiClick(GameObject go)
    {

        if (summonDB == null)
        {
            return;
        }
        //发包，去这种召集在必须的范围内进行广播
        C_S_UseSummon msg = new C_S_UseSummon();
        msg.nItemId = summonDB._nItemId;
        //这是点击输入框输入的内容给后台
        if (string.IsNullOrEmpty(input.value))
            msg.sEditText = Global.GetTip("P&S_U_P&3");
        else
            msg.sEditText = content_lbl.text;
        Global.SendLuaMsg<C_S_UseSummon>("Summon",100,msg);
        CloseClick(null);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("summonusepanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
