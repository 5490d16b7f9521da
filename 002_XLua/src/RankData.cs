/*
 * Holds one ranking row component, a plain rank record, and the ranking panel that hands its
 * events to handlers keyed "Ranking_". A row learns its target GameObject through init. When
 * clicked, it uses Unity SendMessage to call "Select" and then "RankingName_Click" on that target;
 * RankingData has methods with those names that forward the clicked row or the name. RankingData
 * creates "LogicLibrary.RankingLogic" in Awake and forwards every lifecycle step, including each
 * Update and FixedUpdate, as a message.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using AllaNor;

/// <summary>
/// 每个排行
/// </summary>
public class RankData : MonoBehaviour {
	public UILabel rankOrder;
	public UILabel playerName;
    public UILabel playerClasses;
	public UILabel level;
    public UISprite Num;
    public UISprite Tip;
	public UISprite BG1;
	public UISprite BG2;
	public UISprite BG3;
	public GameObject FartherItem;
	GameObject mtarget;

	/// <summary>
	/// Every frame, removes any UIPanel component found on this row.
	/// </summary>
	void Update(){
        if (gameObject.GetComponent<UIPanel>() != null)
        {
            Destroy(gameObject.GetComponent<UIPanel>());
		}
	}
    /// <summary>
    /// Needs init to have run first. SendMessage calls the named method on every script on the
    /// target object, first with this row and then with a Getnameandpos that carries the displayed
    /// player name.
    /// </summary>
    public void OnClick()
    {
        //选中效果脚本
        mtarget.SendMessage("Select", this.gameObject);//传值事件

        //查看玩家
        Getnameandpos gn = new Getnameandpos();
        gn.name = playerName.text;
        mtarget.SendMessage("RankingName_Click", gn);
    }

    /// <summary>
    /// 初始化data信息
    /// </summary>
	public void init(GameObject target){
        // Sets the only reference that OnClick uses.
        mtarget = target;
	}
    /// <summary>
    /// 点击下挂的另一个BG框
    /// </summary>
    public void setTargetBG(GameObject targetbg)
    {
    }
    /// <summary>
    /// 试图脚本要调的选中方法
    /// </summary>
    public void Select()
    {
        // ShowBG takes the inverse flag: Select passes false, so BG1 and BG2 are turned on, and
        // UnSelect turns them off.
        ShowBG(false);
    }
    /// <summary>
    /// 试图脚本要调的解选中方法
    /// </summary>
    public void UnSelect()
    {
        ShowBG(true);
    }
    /// <summary>
    /// select非选中
    /// </summary>
    void ShowBG(bool select)
    {
        BG1.gameObject.SetActive(!select);
        BG2.gameObject.SetActive(!select);
        // BG3 is shown in both cases.
        GameObjectExpand.AFShow(BG3.gameObject); //不能关闭！否则影响整体布局
    }
}

public class RankDate
{
    public int num = 0;
    public string name = "";
    public int date = 0;
   }

/// <summary>
/// 排行逻辑UI
/// </summary>
public class RankingData : CustomBehavior
{
    /// <summary>
    /// These rank type ids are not contiguous: 100 to 103, then 106 and 109.
    /// </summary>
    public const int QYRANK = 100;
    public const int ZSRANK = 101;
    public const int FSRANK = 102;
    public const int DZRANK = 103;
    public const int TTRANK = 109;
    public const int ZLRANK = 106;
    public GameObject rankPref;
    public GameObject rankItem;
    public GameObject DUQUZHONG;
    public GameObject OperatePanel;

    //选中框
    public GameObject TargetBG;

    //滚动条
    public RankingScroll _RankingScroll;

    public UISprite QYButtonBG;
    public UISprite ZSButtonBG;
    public UISprite FSButtonBG;
    public UISprite DZButtonBG;
    public UISprite FHButtonBG;
    public UISprite ZLButtonBG;
    public UISprite TSTBG;//推荐房屋
   
    public string rankingName;//查看的玩家名字
    public UILabel MyPoint;//自己的积分
    public UIGrid grid;
    public UILabel tips;  //提示
    public GameObject character;


    object typeObj;
    void Awake()
    {
        // Unlike the item classes, the created logic object is kept in a field for the lifetime of
        // the panel.
        typeObj = (object)HotInterface.InitObject("LogicLibrary.RankingLogic");
        MsgDispatch.SendMsg("Ranking_Awake", this, true);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("Ranking_OnDestroy", this, true);
	}

    void Start()
    {
        MsgDispatch.SendMsg("Ranking_Start", this, true);
    }

    /// <summary>
    /// Sends one message per rendered frame; FixedUpdate does the same for each physics step.
    /// </summary>
    void Update()
    {
        MsgDispatch.SendMsg("Ranking_Update", this, true);
    }

    void FixedUpdate()
    {
        MsgDispatch.SendMsg("Ranking_FixedUpdate", this, true);
    }

    /// <summary>
    /// The window message is passed under "param", alongside the panel under "this".
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("param", menu);
        MsgDispatch.SendMsg("Ranking_Requestor", param, true);
    }

    void OnEnable()
    {
        MsgDispatch.SendMsg("Ranking_OnEnable", this, true);
    }

    void OnDisable()
    {
        MsgDispatch.SendMsg("Ranking_OnDisable", this, true);

    }
	#region 按钮点击事件
	void ZL_Click()
	{
        MsgDispatch.SendMsg("Ranking_ZL_Click", this, true);

	}
    #endregion

    /// <summary>
    /// 点排行玩家名字调用
    /// </summary>
    void RankingName_Click(Getnameandpos dorank)//子级字段排行接口
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("param", dorank);
        MsgDispatch.SendMsg("Ranking_RankingName_Click", param, true);
    }

    //选中框
    public void Select(GameObject go)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("param", go);
        MsgDispatch.SendMsg("Ranking_Select", param, true);
    }

    /// <summary>
    /// 私聊
    /// </summary>
    void PrivateChat()
    {
        MsgDispatch.SendMsg("Ranking_PrivateChat", this, true);
    }

    //查看装备
    void CheckEquip()
    {
        // Does nothing until a player name has been set in rankingName.
        if (rankingName == null)
            return;
        CheckPlayer(rankingName);
    }

    //查看player详情
    public static void CheckPlayer(string name)
    {
    }

    //添加好友
    void AddFriend()
    {
        if (rankingName == null)
            return;
        // Calls the static overload with the stored name and returns early if no name has been
        // chosen.
        AddFriend(rankingName);
    }
    //播放按钮声音
    void PlaySound()
    {
        MsgDispatch.SendMsg("Ranking_PlaySound", this, true);
    }

   //添加好友点击后发送给主进程
	public static void AddFriend(string name)
	{
        // Unlike the other messages here, this one uses the integer protocol id OP_ADD_FRIEND and
        // false as the third argument.
        MsgDispatch.SendMsg((int)ProtoDef.OP_ADD_FRIEND, name, false);

	}

}
