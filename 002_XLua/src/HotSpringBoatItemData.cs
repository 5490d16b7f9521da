/*
 * Shows one boat entry in the boat list: its 3D model, its name with duration, its experience
 * bonus and its price, plus a button that either buys the boat or switches to it. Init fills the
 * fixed parts from the boat and fashion tables. SetBuyButton then applies the player's BoatInfo
 * and picks between the owned state and the buy state. A timed boat starts CountTime, which counts
 * the remaining seconds down and, at zero, marks the shared BoatInfo as not owned and runs
 * SetBuyButton again. BuyClick relies on the hasBoat and curInfo values that SetBuyButton leaves
 * behind, so SetBuyButton must run after Init.
 */
using LogicLibrary;
using Sauna;
using System.Collections;
using UnityEngine;
using AllaNor;

public class HotSpringBoatItemData : MonoBehaviour
{
    public UILabel boatTime_lbl;
    public Transform modelParent_tf;
    public UILabel boatName_lbl;
    public UIButton buy_btn;
    public UILabel buy_lbl;
    public UISprite currencyIcon_spr;
    public UILabel currencyValue_lbl;
    public UILabel expAdd_lbl;

    private int boatId;
    private int currencyId;
    private int currencyNeedNum;
    private bool hasBoat;
    private UI3DModel ui3DModel;
    private int effective_time;
    private BoatInfo curInfo;
    private int boatTime;
    private Coroutine countTimeCor;
    private const string hotSpringExpAdd = "TIP_HOTSPRING_EXP_ADD";
    private const string hotSpringRoundExpAdd = "TIP_HOTSPRING_ROUND_EXP_ADD";
    private const string hotSpringCanDouble = "TIP_HOTSPRING_CAN_DOUBLE";

    private void Awake()
    {
        // The model holder is taken once per item, and LoadModel does nothing while it is null, so
        // an item reused for another boat keeps this same holder.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        SetModelTf();
    }

    private void SetModelTf()
    {
        modelParent_tf.AFSetY(-104);
    }

    public void Init(int fashion_id, sauna_boatDB db)
    {
        fashionsystemDB fashion = JsonDB.Get_fashionsystemDB(fashion_id);
        if (null == fashion)
        {
            LoggerHelper.Error("找不到时装系统表id：" + fashion_id);
            return;
        }

        boatId = db._id;
        LoadModel(fashion._avata);
        effective_time = fashion._time;
        // A zero duration uses its own tip. Any other value is integer-divided by 1440 before the
        // unit tip is appended, so 4320 gives 3 and 2000 gives 1.
        boatName_lbl.text = db._name + "(" + (effective_time == 0 ? Global.GetTip("p_10160") : (effective_time / 1440 + Global.GetTip("p_10161"))) + ")";

        if (db._exp_rate > 0)
        {
            expAdd_lbl.text = Global.GetTip(hotSpringExpAdd, db._exp_rate);
            expAdd_lbl.gameObject.AFShow();
        } else
        {
            expAdd_lbl.gameObject.AFHide();
        }

        SetCurrency(db._price._key, db._price._value);
    }

    private void SetCurrency(int typeId, int num)
    {
        // The currency id and amount are kept so that BuyClick can check the player can afford the
        // boat before sending the buy message.
        currencyId = typeId;
        currencyNeedNum = num;
        currencyIcon_spr.spriteName = Global.GetMoneyTypeSpriteName(typeId);
        currencyValue_lbl.text = num.ToString();
    }

    public void SetBuyButton(BoatInfo info)
    {
        curInfo = info;
        // Any running countdown is stopped first, so calling this again on a reused item never
        // leaves two coroutines decrementing boatTime.
        if (null != countTimeCor)
        {
            StopCoroutine(countTimeCor);
        }
        if (null != info)
        {
            // A time of -1 or a positive time counts as owned, but only a positive time starts a
            // countdown, so with -1 the time label is not touched. Zero, other negative values and
            // a null info all fall to the buy state.
            if (info.remainTime == -1 || info.remainTime > 0)
            {
                hasBoat = true;
                buy_lbl.text = Global.GetTip("H_S_L_P_D_11466");
                currencyValue_lbl.transform.parent.gameObject.AFHide();
                if (info.remainTime > 0)
                {
                    boatTime = info.remainTime;
                    countTimeCor = StartCoroutine(CountTime());
                }
                // A boat already worn (dress 1) greys the button, and BuyClick does nothing for
                // it.
                if (info.dress == 1)
                {
                    Global.SetGrey(buy_btn.GetComponent<UISprite>(), buy_lbl, true);
                } else
                {
                    Global.SetGrey(buy_btn.GetComponent<UISprite>(), buy_lbl, false);
                }
            } else
            {
                hasBoat = false;
                buy_lbl.text = Global.GetTip("Buy_tip");
                currencyValue_lbl.transform.parent.gameObject.AFShow();
                Global.SetGreyRecursively(buy_btn.gameObject, false);
                Global.SetGrey(buy_btn.GetComponent<UISprite>(), buy_lbl, false);
            }
        }
        else
        {
            hasBoat = false;
            buy_lbl.text = Global.GetTip("Buy_tip");
            currencyValue_lbl.transform.parent.gameObject.AFShow();
            Global.SetGreyRecursively(buy_btn.gameObject, false);
            Global.SetGrey(buy_btn.GetComponent<UISprite>(), buy_lbl, false);
        }
    }

    IEnumerator CountTime()
    {
        yield return null;
        while (boatTime > 0)
        {
            // The label shows the time left before each one-second wait, so a start value of 90
            // displays 90 down to 1.
            boatTime_lbl.text = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.ConvertTime(boatTime);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            boatTime--;
        }

        // curInfo is the same object the boat panel holds in its dictionary, so clearing dress and
        // remainTime here changes that entry too. Running SetBuyButton again then switches this
        // item to the buy state.
        if (null != curInfo)
        {
            curInfo.dress = 0;
            curInfo.remainTime = 0;
            SetBuyButton(curInfo);
        }
    }

    private void LoadModel(int avatarID)
    {
        // An avatar id of 0 means no load is attempted.
        if (avatarID == 0) { return; }

        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = Global.mInterClient.mMainCharacter.mJob;
            param.gender = Global.mInterClient.mMainCharacter.mGender;
            param.clothID = avatarID;
            param.instanceID = avatarID;
            param.systemUId = 3011;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    public void BuyClick()
    {
        if (hasBoat)
        {
            if (null != curInfo)
            {
                // Only a boat that is not currently worn sends the change message.
                if (curInfo.dress == 0)
                {
                    Msg_C2S_Change_Fashion msg = new Msg_C2S_Change_Fashion();
                    msg.id = boatId;
                    Global.SendLuaMsg<Msg_C2S_Change_Fashion>("sauna", 107, msg);
                    // The boat panel listens for this event and closes itself, so the panel closes
                    // right after sending, without waiting for a reply.
                    MsgDispatch.SendMsg("HotSpringCloseBoatData_UpdateBoatInfo");
                }
            }
        } else
        {
            // If the check fails, nothing is sent and the panel stays open.
            if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(currencyId, currencyNeedNum))
            {
                Msg_C2S_Sauna_Buy_Boat msg = new Msg_C2S_Sauna_Buy_Boat();
                msg.nBoatID = boatId;
                Global.SendLuaMsg<Msg_C2S_Sauna_Buy_Boat>("sauna", 102, msg);
                MsgDispatch.SendMsg("HotSpringCloseBoatData_UpdateBoatInfo");
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
