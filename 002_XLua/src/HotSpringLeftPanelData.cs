/*
 * Drives the hot spring side panel: the worn boat's model and countdown, the boss refresh
 * countdown, the total and bonus experience, and the gates on the buy and switch buttons. Init
 * takes the main-info message, stops both countdowns, and scans the boat list for the worn boat
 * and the number of boats owned. It then restarts the timers and recomputes the bonus. The same
 * message object is kept as curMsgInfo; CountTime counts it down, and it is handed to the boat
 * panel when either button opens it. InitExp and InitBossTime each update a single part from their
 * own message.
 */
using LogicLibrary;
using Sauna;
using System.Collections;
using UnityEngine;

public class HotSpringLeftPanelData : MonoBehaviour
{
    public UILabel buy_lbl;
    public UILabel huanhua_lbl;
    public UIButton huanhua_btn;
    public Transform modelParent_tf;
    public UIButton buy_btn;
    public UILabel addExpValue_lbl;
    public UILabel bossTime_lbl;
    public UILabel boatTime_lbl;
    public UILabel totalExpValue_lbl;

    public int defaultShowID = 1;

    private UI3DModel ui3DModel;
    private Msg_S2C_Sauna_Update_Main_Info curMsgInfo;
    private int boatTime;
    private int bossTime;
    private Coroutine countTimeCor;
    private Coroutine countBossTimeCor;
    private bool canBuy;
    private bool canHuanhua;

    public void HuanhuaClick()
    {
        if (!canHuanhua)
        {
            Global.Alert(Global.GetTip("H_S_L_P_D_11468"));
            return;
        }

        UIManager.GetInstance().Open("hotspringboatpanel", curMsgInfo, 0, null);
    }

    public void BuyClick()
    {
        if (!canBuy)
        {
            Global.Alert(Global.GetTip("H_S_L_P_D_11469"));
            return;
        }

        UIManager.GetInstance().Open("hotspringboatpanel", curMsgInfo, 0, null);
    }

    public void SendBarrageClick()
    {
        UIManager.GetInstance().Open("barrageeditpanel", 14);

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        // Reset is also a Unity editor message name, so besides this call the editor can invoke it
        // when the component is reset.
        Reset();
    }

    void OnEnable()
    {
        // The layer is registered while the panel is enabled, and OnDisable removes it again.
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
    }

    void OnDisable() 
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }

    void Reset()
    {
        ModelManager.Instance.Get<BarrageLogic>().SetBarrageStatus(true);
 
    }
    public void Init(Msg_S2C_Sauna_Update_Main_Info msg)
    {
        curMsgInfo = msg;
        if (null != countTimeCor)
        {
            StopCoroutine(countTimeCor);
        }
        if (null != countBossTimeCor)
        {
            StopCoroutine(countBossTimeCor);
        }
        canBuy = false;
        canHuanhua = false;
        boatTime = 0;
        bossTime = 0;

        int avatarId = 0;
        int num = 0;

        BoatInfo info = null;
        // If several boats have dress 1, the last one sets both the time and the model. A boat
        // counts as owned when its time is -1 or positive, the same rule the boat items use.
        for (int i = 0; i < msg.boatList.Count; i++)
        {
            if (msg.boatList[i].dress == 1)
            {
                info = msg.boatList[i];
                boatTime = info.remainTime;
                sauna_boatDB db = JsonDB.Get_sauna_boatDB(info.id);
                if (null != db)
                {
                    fashionsystemDB fashion = JsonDB.Get_fashionsystemDB(db._fashion_id);
                    if (null != fashion)
                    {
                        avatarId = fashion._avata;
                    }
                }
            }
            if (msg.boatList[i].remainTime == -1 || msg.boatList[i].remainTime > 0)
            {
                num++;
            }
        }

        // Switching needs at least two owned boats, and buying needs fewer owned boats than table
        // entries. With 3 boats in the table and 1 owned, buy is enabled and switch is greyed.
        canHuanhua = num > 1;
        canBuy = num < JsonDB.sauna_boatDBDict.Count;
        Global.SetGrey(buy_btn.GetComponent<UISprite>(), buy_lbl, !canBuy);
        Global.SetGrey(huanhua_btn.GetComponent<UISprite>(), huanhua_lbl, !canHuanhua);

        // With no worn boat, or with no table or fashion row for it, the model falls back to the
        // boat with defaultShowID.
        if (avatarId == 0)
        {
            sauna_boatDB db = JsonDB.Get_sauna_boatDB(defaultShowID);
            if (null != db)
            {
                fashionsystemDB fashion = JsonDB.Get_fashionsystemDB(db._fashion_id);
                if (null != fashion)
                {
                    avatarId = fashion._avata;
                }
            }
        }
        LoadModel(avatarId);

        // A time of -1 clears the label and starts no countdown. Zero, or any negative value other
        // than -1, clears the label as well.
        if (boatTime > 0 || boatTime == -1)
        {
            if (boatTime == -1)
            {
                boatTime_lbl.text = "";
            }
            else
            {
                countTimeCor = StartCoroutine(CountTime());
            }
            
        } else
        {
            boatTime_lbl.text = "";
        }

        bossTime = msg.bossRefreshTime;
        if (bossTime > 0)
        {
            countBossTimeCor = StartCoroutine(CountBossTime());
        } else
        {
            bossTime_lbl.text = Global.GetTip("H_S_L_P_D_11467");
        }
        InitBaseDouble();
    }

    IEnumerator CountTime()
    {
        yield return null;
        while (boatTime > 0)
        {
            boatTime_lbl.text = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.ConvertTime(boatTime);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            // Every positive remaining time in the stored message is decremented along with the
            // worn boat's, including the worn boat's own entry, so the list handed to the boat
            // panel stays current.
            if (null != curMsgInfo)
            {
                for (int i = 0; i < curMsgInfo.boatList.Count; i++)
                {
                    if (curMsgInfo.boatList[i].remainTime > 0)
                    {
                        curMsgInfo.boatList[i].remainTime--;
                    }
                }
            }
            boatTime--;
        }

        // Sent only when the worn boat's time runs out; a countdown stopped by a new Init never
        // reaches this line.
        Global.mInterClient.LuaMsg("sauna", 101, "");
    }

    IEnumerator CountBossTime()
    {
        yield return null;
        while (bossTime > 0)
        {
            bossTime_lbl.text = TimeFormatHelper.ConvertTime(bossTime);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            bossTime--;
        }

        // Reached only when the countdown finishes; otherwise Init or InitBossTime stops it first.
        bossTime_lbl.text = Global.GetTip("H_S_L_P_D_11467");
        Global.mInterClient.LuaMsg("sauna", 108, "");
    }

    private void LoadModel(int avatarID)
    {
        if (avatarID == 0) { return; }

        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = Global.mInterClient.mMainCharacter.mJob;
            param.gender = Global.mInterClient.mMainCharacter.mGender;
            param.clothID = avatarID;
            param.instanceID = avatarID;
            param.scale = 0.3f;
            param.systemUId = 3022;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    public void InitExp(Msg_S2C_Sauna_Update_Exp_Info msg)
    {
        totalExpValue_lbl.text = StringHelper.GetExpShortNum(msg.nTotalExp);
    }

    public void InitBossTime(Msg_S2C_Send_BossRefreshTime msg)
    {
        // Restarts only the boss countdown. The boat timer and the button states stay as Init set
        // them.
        if (null != countBossTimeCor)
        {
            StopCoroutine(countBossTimeCor);
        }
        bossTime = msg.bossRefreshTime;
        if (bossTime > 0)
        {
            countBossTimeCor = StartCoroutine(CountBossTime());
        }
        else
        {
            bossTime_lbl.text = Global.GetTip("H_S_L_P_D_11467");
        }
    }

    void InitBaseDouble()
    {
        if (null != curMsgInfo)
        {
            int num = 0;
            for (int i = 0; i < curMsgInfo.boatList.Count; i++)
            {
                // Any non-zero time counts here, including -1. Two such boats with experience
                // rates of 10 and 20 show "+30%".
                if (curMsgInfo.boatList[i].remainTime != 0)
                {
                    sauna_boatDB db = JsonDB.Get_sauna_boatDB(curMsgInfo.boatList[i].id);
                    if (null != db)
                    {
                        num += db._exp_rate;
                    }
                }
            }

            addExpValue_lbl.text = "+" + num + "%";
        }
    }
}
