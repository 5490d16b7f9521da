/*
 * Draws one task row of a seven-day activity and handles its button. SetInfo stores the task node
 * and redraws. The config row looked up by the node id supplies the score text, description,
 * progress bar and rewards, and the node state drives the button. Awake binds the button to
 * GoClick. In state 0, GoClick closes the activity panel and opens the configured target panel. In
 * any other state it sends a claim request, and in state 1 it also reports the task through the
 * SDK.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

using DataLibrary;

[XLua.LuaCallCSharp]
public class sevenItemView : MonoBehaviour
{
	
	//数据节点
	public QiTianLe.TaskDataNode Node;
	
	public GameObject finish_go;//已领取
	
	public UILabel name_lbl;//描述
	public UILabel bar_lbl;//显示进度
	public UISprite bar_spr;//进度
	public Transform item_tf;//存放奖励物品
	
	public UILabel score_lbl;//积分
	
	public GameObject go_go;//前往按钮
	public UILabel go_lbl;
	
	public GameObject redpoint_go;//红点
	
	/// <summary>
	/// Set by SetUI and read again by GoClick to find the target panel.
	/// </summary>
	private QiTianLeDB dB;
	
	public void SetInfo(QiTianLe.TaskDataNode node)
    {
		Node=node;
		SetUI();
	}
	
	private void SetUI()
	{
		dB=JsonDB.Get_QiTianLeDB(Node.nId);
		// With no config row, only the button is updated, and texts and rewards from an earlier
		// node stay.
		if(dB != null)
		{
			//进度
			score_lbl.text=Global.GetTip("P&B_T_T_P&1",dB._getProgress);
			name_lbl.text=dB._desc;
			//进度条
			SetBar(Node.nProgress);
			//奖励物品创建
			CreateAward();
		}
		//设置按钮
		SetBtnState(Node.nState);
	}
	
	//创建奖励物品
	private void CreateAward()
	{
		for(int i=0;i<dB._awawrds.Length;i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mParent = item_tf;
			// Reward item type comes from _value_x and the stack count from _value_y.
			param.mTypeID =Convert.ToInt32(dB._awawrds[i]._value_x);
			param.mZipNum = Convert.ToInt32(dB._awawrds[i]._value_y);
			param.mLocalScale=new Vector3(0.8f,0.8f,0.8f);
			// Existing reward children are reused by index and only missing ones are created.
			// Surplus children from a longer earlier list are hidden.
			if(item_tf.childCount > i)
			{
				item_tf.GetChild(i).gameObject.SetActive(true);
				item_tf.GetChild(i).GetComponent<PubItemView>().Create(param);
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(param);
			}
		}
		for(int j=dB._awawrds.Length;j<item_tf.childCount;j++)
		{
			item_tf.GetChild(j).gameObject.SetActive(false);
		}
		item_tf.GetComponent<UIGrid>().Reposition();
	}
	
	//设置按钮状态
	public void SetBtnState(int state)
	{
		// State 2 shows the finished marker and hides the button. State 0 labels the button as
		// go-to, and any other state labels it as claim.
		finish_go.SetActive(state==2);
		go_go.SetActive(state!=2);
		string lbl="";
		if(state==0)
		{
			lbl=Global.GetTip("P&U_I&46");//前往
		}else{
			lbl=Global.GetTip("B_P_Get");//领取
		}
		go_lbl.text=lbl;
	}
	
	//显示进度条
	private void SetBar(int num)
	{
		if(dB._needShowProgress == 1)
		{
			// Progress text appears only when _needShowProgress is 1, e.g. "（3/5）".
			bar_lbl.text="（"+num+"/"+dB._param1+"）";
		}
		else
		{
			bar_lbl.text="";
		}
		// Float ratio of progress to target, e.g. 3/5 gives 0.6 and a red label. Reaching or
		// passing the target (5/5, 6/5) turns it green.
		float bar=Convert.ToSingle(num)/Convert.ToSingle(dB._param1);
		if(bar>=1)
		{
			bar_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Green);//已完成绿色显示
		}	
		else
		{
			bar_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);//未完成红色显示
		}
		bar_spr.fillAmount=bar;
	}

	/// <summary>
    /// add ui listeners
    /// </summary>
    private void AddUIListeners() 
	{
		UIEventListener.Get(go_go).onClick = GoClick;//前往
	}
	/// <summary>
    /// add event listeners
    /// </summary>
    private void AddListeners()
    {
		
    }

	/// <summary>
	/// remove listeners
	/// </summary>
	private void RemoveListeners()
	{
		
	}
	
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
	
    private void OnDestroy()
    {
		RemoveListeners();
    }
	
	//前往按钮的事件
	//0：前往 其他：领取
	public void GoClick(GameObject go)
	{
		PlaySound();
		if(Node.nState==0)
		{
			if(dB != null)
			{
				//关闭本界面
				UIManager.GetInstance().Close("sevenhappypanel");
				//前往指定界面
				SystemOpenUtil.OpenPanel(Convert.ToInt32(dB._panel_id),null);
			}
		}
		else
		{
			// The claim request is sent for every nonzero state. The button is hidden in state 2
			// by SetBtnState.
			ModelManager.Instance.Get<WonderfulActivityViewData>().Send_GetTask(Node.nId);
			// Only state 1 is reported, as a semicolon-joined record: task id, "2", the task
			// description and the activity label. For example, id 3 gives "3;2;<desc>;七天乐".
			if(Node.nState==1)
			{
				String result="2";
				QiTianLeDB dB=JsonDB.Get_QiTianLeDB(Node.nId);
				string str = Node.nId +";"+result+ ";"+dB._desc+";七天乐";
				GameSdkManager._instance.CommonUToS("recordGameTask",str);
			}
		}
	}
	
	 /// <summary>
    /// 按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
