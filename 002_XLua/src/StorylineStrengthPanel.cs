/*
 * Shows the meal stamina reward panel. Awake caches the child widgets once. The view is rebuilt
 * from StorylineManager.GetMeal() each time the panel is enabled or STORYLINE_REFRESH_MEAL is
 * dispatched. RefreshUI closes the panel when there is no meal data, loads the matching
 * meal_config row, shows either a stamina texture or a grid of item icons parsed from the row's
 * award string, and sets the button and tip text from the meal state. OnClickGet reads the same
 * state to send a claim through StorylineProxy or to show a notice. Awake must run first, because
 * Reset and RefreshUI use the widgets it finds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class StorylineStrengthPanel : MonoBehaviour
{
	private UISprite titleSpr; //美味体力图片
    private UILabel tipsLabel;//提示语句
    private UITexture strengthTypeTex; //体力类型图片
    private UILabel btnName;//按钮名字
    private UIGrid itemGrid;//物品
    private UISprite btnGet;
    /// <summary>
    /// This row is loaded on the first refresh that finds one and is never loaded again. If the
    /// meal index changes while the panel lives, the old row stays in use.
    /// </summary>
    private meal_configDB config;//配置文件
    private void Awake()
	{
		titleSpr = transform.Find("titleSpr").GetComponent<UISprite>();
        tipsLabel =  transform.Find("tipsLabel").GetComponent<UILabel>();
        strengthTypeTex =  transform.Find("strengthTypeTex").GetComponent<UITexture>();
        // The button label is the first UILabel found under btnGet.
        btnName =  transform.Find("btnGet").GetComponentInChildren<UILabel>();
        itemGrid = transform.GetComponentInChildren<UIGrid>();
        btnGet = transform.Find("btnGet").GetComponent<UISprite>();

        // Clears the texts, sprite and texture and hides the item grid, so nothing stale shows
        // before the first refresh fills them.
        Reset();

        // Paired with RemoveListener in OnDestroy, so a destroyed panel gets no more callbacks.
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_REFRESH_MEAL, OnRefreshData);
    }


    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_REFRESH_MEAL, OnRefreshData);
    }
    
    private void Reset()
    {
        titleSpr.spriteName = "";
        tipsLabel.text = "";
        strengthTypeTex.mainTexture = null;
        btnName.text = "";

        GameObjectExpand.AFHide(itemGrid.gameObject);
    }

    private void OnEnable()
    {
        // OnEnable runs after Awake, so the widgets are ready, and each time the panel reopens it
        // is rebuilt from the current meal data.
        RefreshUI();
    }

    private void OnRefreshData(object msg)
    {
        RefreshUI();
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    private void RefreshUI()
    {
        // 活动结束
        if (StorylineManager.GetMeal() == null)
        {
            // No meal data is taken to mean the event is over, so the panel closes before any
            // widget is touched.
            LoggerHelper.Debug("活动结束");
            UIManager.GetInstance().Close("storylinestrengthpanel");
            return;
        }
        // 领取时间结束
        if (StorylineManager.GetMeal().state == 0)
        {
            Global.Alert(Global.GetTip("StorylineStrengthPanel_timeOver_tips"));
            UIManager.GetInstance().Close("storylinestrengthpanel");
        }
        // 读取meal_config配置表
        if (config == null)
        {
            // The row is looked up by the meal's index. If no row matches, the error is logged and
            // the widgets keep what Reset or the last refresh left in them.
            config = JsonDB.Get_meal_configDB(StorylineManager.GetMeal().index);
            if (config == null)
            {
                LoggerHelper.Error("后端Misc.proto的talkid = 10 传过来的index在meal_config找不到，index：" + StorylineManager.GetMeal().index);
                return;
            }
        }
        // 读取表中配置
        titleSpr.spriteName = config._titleSprName;
        titleSpr.MakePixelPerfect();
        // A reward result of 1 together with award type 1 calls SetMealGetReward and shows an
        // alert that includes the row's award text.
        if (StorylineManager.GetMeal().getAwardRes == 1 && config._award_type == 1)
        {
            StorylineManager.SetMealGetReward();

            Global.Alert(Global.GetTip("StorylineStrengthPanel_getMeal_tips",  config._award));
        }
        
            
        if (itemGrid.transform.childCount > 0)
        {
            // Old item icons are destroyed on every refresh, so repeated refreshes do not stack
            // duplicate icons.
            NGUITools.DestroyChildren(itemGrid.transform);
        }
        // 体力类型
        if (config._award_type == 1)
        {
            GameObjectExpand.AFShow(strengthTypeTex.gameObject);
            var strengthTypeTexParam = new UITextureParam(strengthTypeTex.gameObject);
            strengthTypeTexParam.texturePath = AssetsManager.data_CommonTexPath + config._typePictureName;
            strengthTypeTexParam.texture = strengthTypeTex;
            strengthTypeTexParam.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(strengthTypeTexParam, true);
            GameObjectExpand.AFHide(itemGrid.gameObject);
        }
        // 物品类型
        else if (config._award_type == 2)
        {
            GameObjectExpand.AFHide(strengthTypeTex.gameObject);
            GameObjectExpand.AFShow(itemGrid.gameObject);
            List<string[]> award_list = new List<string[]>();
            // The award string has one of three forms, checked in this order: level bands split by
            // '#', each written 'min-max*entries'; a '|' list of 'id;count' entries; or a single
            // 'id;count'. For example, '1-10*101;2|102;1#11-20*103;5' at level 15 skips the first
            // band and adds one entry, [103, 5].
            if (config._award.Contains("#"))
            {
                string[] award = config._award.Split('#');
                // Only the main character's level chooses the band.
                int currentLevel = Global.mInterClient.mMainCharacter.mLevel;
                for (int i = 0; i < award.Length; i++)
                {
                    if (award[i].Contains("*"))
                    {
                        var aard_level = award[i].Split('*');
                        if (aard_level.Length != 2)
                        {
                            LoggerHelper.Error("等级段填写错误");
                            continue;
                        }
                        // Both band bounds are inclusive. A band without '-' or with a non-numeric
                        // bound throws and ends RefreshUI.
                        if (currentLevel < int.Parse(aard_level[0].Split('-')[0]) || currentLevel > int.Parse(aard_level[0].Split('-')[1]))
                        {
                            continue;
                        }
                        else
                        {
                            // A matched band holding a single "id;n" with no '|' adds that one
                            // entry before the break.
                            if (aard_level[1].Contains("|"))
                            {
                                for (int k = 0; k < aard_level[1].Split('|').Length; k++)
                                {
                                    if (aard_level[1].Split('|')[k].Contains(";"))
                                    {
                                        award_list.Add(aard_level[1].Split('|')[k].Split(';'));
                                    }
                                    else
                                    {
                                        LoggerHelper.Error("meal_config表award字段格式错误");
                                    }
                                }
                            }
                            else if (aard_level[1].Contains(";"))
                            {
                                award_list.Add(aard_level[1].Split(';'));
                            }
                            // Only the first band that contains the level is used, and later bands
                            // are not read.
                            break;
                        }
                    }
                    else
                    {
                        // A segment without '*' is logged, and the loop goes on to the next band.
                        LoggerHelper.Error("等级段填写错误");
                    }
                }
            }
            else if(config._award.Contains("|"))
            {
                // Without '#', every '|' entry is shown whatever the character's level.
                string[] award = config._award.Split('|');
                for (int i = 0; i < award.Length; i++)
                {
                    if (award[i].Contains(";"))
                    {
                        award_list.Add(award[i].Split(';'));
                    }
                    else
                    {
                        LoggerHelper.Error("meal_config表award字段格式错误");
                    }
                }
            }
            else if (config._award.Contains(";"))
                award_list.Add(config._award.Split(';'));
            else
                LoggerHelper.Error("meal_config表award字段格式错误");
            // 显示物品奖励
            if (award_list.Count > 0)
            {
                for (int i = 0; i < award_list.Count; i++)
                {
                    // Each entry needs at least two ';' fields, as in "id;count". An entry with
                    // fewer fields is skipped silently.
                    if (award_list[i].Length > 1 )
                    {
                        UtilItemParam itemParam = new UtilItemParam();
                        itemParam.mParent = itemGrid.transform;
                        // Id and count are read with int.Parse, so a non-numeric field throws.
                        itemParam.mTypeID = int.Parse(award_list[i][0]);
                        // A count of 1 or less leaves mZipNum at its default, so a single item
                        // gets no count.
                        if (int.Parse(award_list[i][1]) > 1)
                            itemParam.mZipNum = int.Parse(award_list[i][1]);
                        // The icon is built by whichever listener handles BUILDPUBLICITEM, with
                        // the grid as its parent. Reposition then lays all the icons out.
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                    }
                }
                itemGrid.Reposition();
            }
        }
        // 按钮状态
        string msg = "";
        // State 1 enables the button and shows this row's claim period. State 2 greys the button
        // and shows the next row's period. Any other state leaves the tip empty.
        switch (StorylineManager.GetMeal().state)
        {
            case 1:
                // 可领取
                Global.SetGrey(btnGet, btnName, false);
                btnName.text = Global.GetTip("B_X_I_2");
                msg = Global.GetTip("StorylineStrengthPanel_canGet_tips", config._begin_tm, config._end_tm);
                break;
            case 2:
                // 已领取
                Global.SetGrey(btnGet, btnName, true);
                btnName.text = Global.GetTip("B_X_I_1");
                // For example, with 3 rows and index 2, row 3 supplies the period, and at index 3
                // the last-period tip is shown. If row index+1 does not exist, the tip stays
                // empty.
                if (StorylineManager.GetMeal().index < JsonDB.meal_configDBDict.Count)
                {
                    meal_configDB nextconfig = JsonDB.Get_meal_configDB(StorylineManager.GetMeal().index + 1);
                    if (nextconfig != null)
                    {
                        msg = Global.GetTip("StorylineStrengthPanel_hasGet_tips", nextconfig._begin_tm, nextconfig._end_tm);
                    }
                }
                else
                {
                    msg = Global.GetTip("StorylineStrengthPanel_last_tips");
                }
                break;
            default:
                break;
        }
        tipsLabel.text = msg;
    }

    /// <summary>
    /// 点击按钮
    /// </summary>
    public void OnClickGet()
    {
        Global.PlayTabSound();
        // The meal data is read again at click time, because its state may have changed since the
        // last refresh.
        if (StorylineManager.GetMeal() == null)
        {
            UIManager.GetInstance().Close("storylinestrengthpanel");
            return;
        }
        int state = StorylineManager.GetMeal().state;
        switch (state)
        {
            case 0:
                {
                    Global.Alert(Global.GetTip("StorylineStrengthPanel_timeOver_tips"));
                    UIManager.GetInstance().Close("storylinestrengthpanel");
                }
                break;
            case 1:
                // Only state 1 sends a claim, and its reply is handled by
                // StorylineProxy.ReceiveGetMeal.
                StorylineProxy.RequestGetMeal();
                break;
            case 2:
                {
                    // This uses the same next-row rule as RefreshUI, but the text is shown as an
                    // alert.
                    if (StorylineManager.GetMeal().index < JsonDB.meal_configDBDict.Count)
                    {
                        meal_configDB nextconfig = JsonDB.Get_meal_configDB(StorylineManager.GetMeal().index + 1);
                        if (nextconfig != null)
                        {
                            Global.Alert(Global.GetTip("StorylineStrengthPanel_hasGet_tips", nextconfig._begin_tm, nextconfig._end_tm));
                        }
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("StorylineStrengthPanel_last_tips"));
                    }
                }
                break;
            default:
                {
                    // Any state other than 0, 1 or 2 is handled like state 0: the expiry alert
                    // shows and the panel closes.
                    Global.Alert(Global.GetTip("StorylineStrengthPanel_timeOver_tips"));
                    UIManager.GetInstance().Close("storylinestrengthpanel");
                }
                break;
        }
    }

    public void OnClickClose()
	{
		UIManager.GetInstance().Close("storylinestrengthpanel");
	}
}
