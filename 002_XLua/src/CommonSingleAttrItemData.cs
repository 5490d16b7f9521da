using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using XLua;


#if USE_HOTFIX
[Hotfix]
#endif
public class CommonSingleAttrItemData: MonoBehaviour
{
    public UILabel attr_lbl ;
    public UILabel addAttr_lbl ;
    public GameObject line_go ;

    public void PlaySound()
    {
        Global.OpenCloseSound() ;
    }

    public void InitData(CommonAttrData attr_data, bool show_line=true, long add_attr=0, int lbl_limit_size=0,
        bool is_percent=false, string add_color="[45BC55]", string space="")
    {
        if (lbl_limit_size > 0)
        {
            attr_lbl.overflowMethod = UILabel.Overflow.ShrinkContent ; 
            attr_lbl.width = lbl_limit_size ;
        }
        else
        {
            attr_lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
        }

        if (!string.IsNullOrEmpty(attr_data.specialDesc))
        {
            attr_lbl.text = ColorFormatHelper.GetAttrTypeColorHex()+attr_data.specialDesc ;
        }
        else
        {
            attr_lbl.text = Global.GetCommonAttrDesc(attr_data.attrKey, attr_data.attrValue, true) ;
        }

        line_go.SetActive(show_line);
        if (add_attr > 0)
        {
            GameObjectExpand.AFShow(addAttr_lbl.gameObject) ;

            string add_num ;
            if (is_percent)
            {
                float add_num1 = add_attr / 100.0f ;
                add_num = add_num1.ToString("f1") + "%" ;
            }
            else
            {
                add_num = add_attr.ToString() ;
            }

            addAttr_lbl.text = StringHelper.BuildString(add_color,space,add_num) ;
        }
        else
        {
            GameObjectExpand.AFHide(addAttr_lbl.gameObject);
        }
    }
}


#if USE_HOTFIX
[Hotfix]
#endif
public class ConfirmWindow : MonoBehaviour
{
    public static ConfirmWindow Instance;

    public delegate void OKorCancle(bool result);

    public GameObject mContent;

    public UILabel mTipsLabel;

    public UILabel mWindowTitleLabel;
    public UILabel mEnterTitleLabel;
    public UILabel mCloseTitleLabel;


    public BoxCollider BGCollider;

    OKorCancle ClickButton;

    GameObject Attach;

    public UIMsgReceive mUiMsgReceive;


    //用于存储 确定 和 取消 按钮的响应事件
    string ButtonEvent1;

    string ButtonEvent2 = "";



    // Use this for initialization
    void Awake()
    {
        GameObjectExpand.AFShow(gameObject);
        GameObjectExpand.AFHide(mContent);

        Instance = this ;
    }

    // Use this for initialization
    void Start()
    {
        BGCollider.size = new Vector3(
            (Global.mRTAnchor.transform.localPosition.x + Global.mRTAnchor.transform.localPosition.x) * 3,
            (Global.mRTAnchor.transform.localPosition.y + Global.mRTAnchor.transform.localPosition.y) * 3, 1);

    }

    public void OnDestroy()
    {
        
        
    }

    void Process_NOTIFY_HIGH_FOCUS(object param)
    {
        Dictionary<object, object> param1 = (Dictionary<object, object>)param;

        int nsWinId = (int)param1["window"];
        string btnStr = (string)param1["txt"];
        if (nsWinId==10000 && !string.IsNullOrEmpty(btnStr) && btnStr.Contains("#")==true && btnStr.Split('#').Length>5)
        {
            //点击对建按钮的操作判断
            string[] parts = btnStr.Split('#');
            int n = parts.Length;
            string windowTitle = parts[0];
            string tipStr = string.Join("#", parts, 1, n - 5);
            string enterTitle = parts[n - 4];
            string closeTitle = parts[n - 3];
            string btnEvent1 = parts[n - 2];
            string btnEvent2 = parts[n - 1];
            tipStr = tipStr.Replace("<br>", "\n");
            tipStr = tipStr.Replace("<br/>", "\n");
            tipStr = tipStr.Replace("</br>", "");
            tipStr = tipStr.Replace("<font color='#", "[");
            tipStr = tipStr.Replace("'>", "]");
            tipStr = tipStr.Replace("</font>", "");
            Init(tipStr, null, null, windowTitle, enterTitle,closeTitle, btnEvent1, btnEvent2);
        }
    }



    public void Init(string text, OKorCancle clickbutton, GameObject attach, string windowTitle,
                     string enterTitle, string closeTitle,
                     string buttonevent1, string buttonevent2)
    {
        mTipsLabel.text = string.Empty;

        mWindowTitleLabel.text = Global.GetTip("EQI_L_10611") ;
        mEnterTitleLabel.text = Global.GetTip("Sure_tip2") ;
        mCloseTitleLabel.text = Global.GetTip("C_cancel2") ;

        if (!string.IsNullOrEmpty(text))
        {
            mTipsLabel.text = text;
        }

        if (!string.IsNullOrEmpty(windowTitle))
        {
            mWindowTitleLabel.text = windowTitle;
        }

        if (!string.IsNullOrEmpty(enterTitle))
        {
            mEnterTitleLabel.text = enterTitle;
        }

        if (!string.IsNullOrEmpty(closeTitle))
        {
            mCloseTitleLabel.text = closeTitle;
        }

        



        ClickButton = clickbutton;

        Attach = attach;

        ButtonEvent1 = buttonevent1;

        ButtonEvent2 = buttonevent2;

        GameObjectExpand.AFShow(mContent);

        if (Attach != null)
        {
            GameObjectExpand.AFShow(Attach);


        }
    }


    public void PressOK()
    {
        if (ClickButton != null)
        {
            ClickButton(true);
        }

        if (!string.IsNullOrEmpty(ButtonEvent1))
        {
            XmlDataParse.mInstance.ParseLinkText(ButtonEvent1, "", false, 0, false);
        }

        if (Attach != null)
        {
            GameObjectExpand.AFHide(Attach);
        }

        GameObjectExpand.AFHide(mContent);
    }

    public void PressCancle()
    {
        if (ClickButton != null)
        {
            ClickButton(false);
        }

        if (!string.IsNullOrEmpty(ButtonEvent2))
        {
            XmlDataParse.mInstance.ParseLinkText(ButtonEvent2, "", false, 0, false);
        }

        if (Attach != null)
        {
            GameObjectExpand.AFHide(Attach);
        }


        GameObjectExpand.AFHide(mContent);
    }

    void OnDisable()
    {
        if (Attach != null)
        {
            GameObjectExpand.AFHide(Attach);
            Attach = null;
        }
    }



}



#if USE_HOTFIX
[Hotfix]
#endif
public class CountDownManager
{

    private static CountDownManager instance;

    public GameObject CountDownAni;

	public static CountDownManager Instance()
    {
        if (instance == null)
        {
            instance = new CountDownManager();
        }
        return instance;
    }

    public void PlayCountDownAni( Action<object> finishCallback, float delayTime = 3.6f)
    {
        if (CountDownAni == null)
        {
            CountDownAni = Resources.Load("CountDownEffect/BossCountDown") as GameObject;
            CountDownAni = GameObject.Instantiate(CountDownAni);
            CountDownAni.transform.parent = UIMsgReceive.instance.Windows.transform;
            CountDownAni.transform.localPosition = Vector3.zero;
            CountDownAni.transform.localScale = Vector3.one;
        }

        CountDownAni.GetComponent<CountDownData>().PlayAni(finishCallback, delayTime);
    }

    public void CloseCountDownAni()
    {
        if (CountDownAni == null)
            return;

        CountDownAni.GetComponent<CountDownData>().Close();
    }
}



#if USE_HOTFIX
[Hotfix]
#endif
public class CountDownData : MonoBehaviour
{
    Action<object> mfinishCallback;

    public void PlayAni(Action<object> finishCallback, float delayTime)
    {
        mfinishCallback = finishCallback;
        GameObjectExpand.AFHideShow(gameObject);
        CancelInvoke("Close");
        Invoke("Close", delayTime);
    }

    public void Close()
    {
        if(mfinishCallback!=null)
            mfinishCallback(null);
        GameObjectExpand.AFHide(gameObject);
    }
}






#if USE_HOTFIX
[Hotfix]
#endif
public class CounterAttackItemData : MonoBehaviour
{
    public UIButton item_btn;
    public UISprite headIcon_spr;
    public UISprite headIconBg_spr;
    public UILabel name_lbl;
    public UISprite hp_spr;

    Counterattack.AttackerDataStu exf;
    public Counterattack.AttackerDataStu mInfo
    {
        private set
        {
            exf = value;
        }
        get { return exf; }
    }

    public void ItemClick()
    {
        AllaNor.MsgDispatch.SendMsg("CounterAttackItemData_ItemClick", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        Reset();
    }

    public void Reset()
    {
        headIcon_spr.spriteName = "";
        headIconBg_spr.spriteName = "";
        name_lbl.text = "";
        hp_spr.fillAmount = 0;

        mInfo = null;
    }

    public void SetInfo(Counterattack.AttackerDataStu info)
    {
        mInfo = info;
        Fresh();
    }

    void Fresh()
    {
        if(mInfo!=null)
        {
            name_lbl.text = StringHelper.GetShortName(mInfo.sAttackerName);
            headIconBg_spr.spriteName = Global.GetPlayerHeadIconBgName(mInfo.iHeadBackground);
            headIcon_spr.spriteName = Global.GetPlayerHeadIconName(mInfo.iHeadIcon, mInfo.iGender, mInfo.iJob);

            FreshHp();
        }
    }

    public void FreshHp()
    {
        if(mInfo!=null)
        {
            string qid = mInfo.iId.ToString();
            InterMsg.InterGhost targetInter;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(qid, out targetInter))
            {
                if (targetInter.mDead >0)
                {
                    hp_spr.fillAmount = 0;
                    return;
                }
                hp_spr.fillAmount = targetInter.mHp / (float)targetInter.mMaxHp;
            }
        }
    }
}



#if USE_HOTFIX
[Hotfix]
#endif
public class CounterAttackPanelData : MonoBehaviour
{
    public GameObject content_go;
    public UIGrid itemsParent_grid;
    public UILabel tips_lbl;
    public GameObject CounterAttackItem_pref;


    List<CounterAttackItemData> cachedItems = new List<CounterAttackItemData>();

    LogicLibrary.CounterAttackPanelLogic mLogic;

    Counterattack.S_C_AttackerData mInfo;

    CounterAttackItemData cachedClickItem;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        mLogic = ModelManager.Instance.Get<LogicLibrary.CounterAttackPanelLogic>();

        Reset();
    }

    void Reset()
    {
        for (int i = 0;i < cachedItems.Count;i++)
        {
            cachedItems[i].Reset();
            GameObjectExpand.AFHide(cachedItems[i].gameObject);
        }

        mInfo = null;
        cachedClickItem = null;


        GameObjectExpand.AFHide(content_go);
    }

    void Start()
    {
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("CounterAttackPanelLogic_Attacker_Data", UpdateAttackerData);
        AllaNor.MsgDispatch.AddListener("CounterAttackPanelLogic_Counterattack_Result", UpdateCounterAttackResult);

        AllaNor.MsgDispatch.AddListener(169, Process_cNotifyInjury);
        AllaNor.MsgDispatch.AddListener(LocalMsgType.BACKLOGIN/*S_C_REFRESH_WINDOW*/, BackLogin);
        AllaNor.MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR/*C_S_BREAK_CONNECT_GAME*/, BackLogin);
        AllaNor.MsgDispatch.AddListener(LocalMsgType.ResetGameData/* Relogin */, BackLogin);

        AllaNor.MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE/*UPDATE_CHECK_INFO_EVENT_MSGID*/, UpdateCheckComplete);

        AllaNor.MsgDispatch.AddListener("CounterAttackItemData_ItemClick", OnClickItem);
    }
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("CounterAttackPanelLogic_Attacker_Data", UpdateAttackerData);
        AllaNor.MsgDispatch.RemoveListener("CounterAttackPanelLogic_Counterattack_Result", UpdateCounterAttackResult);

        AllaNor.MsgDispatch.RemoveListener(169, Process_cNotifyInjury);
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN/*S_C_REFRESH_WINDOW*/, BackLogin);
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR/*C_S_BREAK_CONNECT_GAME*/, BackLogin);
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.ResetGameData/* Relogin */, BackLogin);

        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE/*UPDATE_CHECK_INFO_EVENT_MSGID*/, UpdateCheckComplete);

        AllaNor.MsgDispatch.RemoveListener("CounterAttackItemData_ItemClick", OnClickItem);
    }

    void UpdateAttackerData(object param)
    {
        Counterattack.S_C_AttackerData msgData = param as Counterattack.S_C_AttackerData;
        if(msgData != null)
        {
            mInfo = msgData;

            if(mInfo.iNum > 0)
            {
                for(int i = 0;i < mInfo.list.Count;i++)
                {
                    CounterAttackItemData counterAttackItemData = null;
                    if(cachedItems.Count > i)
                    {
                        counterAttackItemData = cachedItems[i];
                        GameObjectExpand.AFShow(cachedItems[i].gameObject);
                    }
                    else
                    {
                        counterAttackItemData = Global.AddWidget<CounterAttackItemData>(itemsParent_grid.transform, CounterAttackItem_pref);
                        
                        cachedItems.Add(counterAttackItemData);
                    }

                    counterAttackItemData.SetInfo(mInfo.list[i]);
                }

                if(cachedItems.Count > mInfo.list.Count)
                {

                    for (int i = mInfo.list.Count; i < cachedItems.Count; i++)
                    {
                        cachedItems[i].Reset();
                        GameObjectExpand.AFHide(cachedItems[i].gameObject);
                    }
                }


                GameObjectExpand.AFShow(content_go);

                itemsParent_grid.repositionNow = true;
            }
            else
            {
                for (int i = 0; i < cachedItems.Count; i++)
                {
                    cachedItems[i].Reset();

                    GameObjectExpand.AFHide(cachedItems[i].gameObject);
                }


                GameObjectExpand.AFHide(content_go);
            }
        } 
    }

    void UpdateCounterAttackResult(object param)
    {
        Counterattack.S_C_CounterattackResult msgData = param as Counterattack.S_C_CounterattackResult;
        if(msgData != null && cachedClickItem != null)
        {
            if(msgData.iResult == 1)
            {
                InterMsg.InterGhost targetInter;
                if (Global.mInterClient.mMap.mGhosts.TryGetValue(cachedClickItem.mInfo.iId.ToString(), out targetInter) == true)
                {
                    Player3D targetPlayer3D = DisplayMap.mLayerMid.find_object((uint)cachedClickItem.mInfo.iId) as Player3D;
                    if (targetPlayer3D != null)
                    {

                        DisplayMap.mTarget.AttackTarget = targetPlayer3D;
                        AllaNor.MsgDispatch.SendMsg("hook", true, false);
                    }
                    else
                    {
                        Global.GetTip("TIP_COUNTATTACKTARGETMISS_TIPS");

                        GameObjectExpand.AFHide(cachedClickItem.gameObject);
                        cachedClickItem = null;
                        itemsParent_grid.repositionNow = true;
                    }
                }
                else
                {
                    Global.GetTip("TIP_COUNTATTACKTARGETMISS_TIPS");

                    GameObjectExpand.AFHide(cachedClickItem.gameObject);
                    cachedClickItem = null;
                    itemsParent_grid.repositionNow = true;
                }
            }
        }
    }

    void Process_cNotifyInjury(object param)
    {
        if(mInfo != null && mInfo.iNum > 0)
        {
            if (Global.mInterClient == null
            || Global.mInterClient.mMap == null
            || Global.mInterClient.mMap.mGhosts == null)
            {
                return;
            }

            Dictionary<object, object> dict = param as Dictionary<object, object>;
            if (dict == null)
            {
                return;
            }

            uint srcid = (uint)dict["srcid"];
            
            for (int i = 0; i < cachedItems.Count; i++)
            {
                if(cachedItems[i].mInfo != null && cachedItems[i].mInfo.iId == srcid)
                {
                    cachedItems[i].FreshHp();
                }
            }
        }
    }

    public void UpdateCheckComplete(object param)
    {
        tips_lbl.text = Global.GetTip("TIP_COUNTERATTACKPANEL_TIPS");
    }

    void BackLogin(object param)
    {
        Reset();
    }

    void OnClickItem(object param)
    {
        CounterAttackItemData counterAttackItemData = param as CounterAttackItemData;
        if(counterAttackItemData != null && counterAttackItemData.mInfo != null)
        {
            cachedClickItem = counterAttackItemData;

            mLogic.Send_C_S_ChooseAttacker(cachedClickItem.mInfo.iId, cachedClickItem.mInfo.sRoleId);
        }
    }

}
