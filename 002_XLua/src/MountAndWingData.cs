/*
 * Holds several Unity UI components: a loading overlay with a looping progress bar and animated
 * status text, a mount-and-wing panel that forwards every action as a named MsgDispatch message, a
 * plain mount stats holder, a mount list item that reports clicks to its panel, and a one-key
 * result popup that parses a delimited string into pooled result entries. Each method first checks
 * a static XLua hotfix delegate of its own; when that delegate is set, the call goes to it and the
 * C# body is skipped. Each constructor ends by handing the new instance to a constructor delegate
 * in the same way. ProgressUIPanel is driven by the timer in Update together with the external
 * calls UpdateProgress and ShowProgressUI. OneKeyResult creates ResultObj instances from a prefab
 * and keeps them for reuse on later calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using AllaNor;
using XLua;

/// <summary>
/// Loading overlay: a tween loops the fill sprite from 0 to 1 every 3 seconds, and once per
/// refreshTime a status string is redrawn with up to three trailing dots.
/// </summary>
public class ProgressUIPanel : MonoBehaviour
{
    /// <summary>
    /// Visible only when _instance is assigned and active; a hotfix result is unboxed to bool.
    /// </summary>
    public bool ActiveSelf()
    {
        if (__Hotfix0_ActiveSelf != null)
        {
            return (bool) __Hotfix0_ActiveSelf(this);
        }
        return _instance != null && _instance.activeSelf;
    }

    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
        // Caches the full sprite width so OnUpdateValue can place the effect at width times fill;
        // e.g. width 400 and fill 0.25 puts the effect at x 100.
        tranProgressW = progressSprite.width;
        // UpdateCheckComplete fills the status strings when this message arrives; OnDestroy
        // removes the listener under the same key.
        MsgDispatch.AddListener((object) 0x1878F, new Action<object>(UpdateCheckComplete));
        Global.ComputeAndSetUIScale(progressUI, false, 0x500, 0x2d0);
    }

    private void ChangeLoadingPoint()
    {
        if (__Hotfix0_ChangeLoadingPoint != null)
        {
            __Hotfix0_ChangeLoadingPoint(this);
            return;
        }
        // Dots cycle "", ".", "..", "..." and then back to "" on the next tick, one step per
        // Update refresh.
        if (loadingPoint.Length < 3)
        {
            loadingPoint = loadingPoint + ".";
        }
        else
        {
            loadingPoint = "";
        }
    }

    public void HideProgressUI()
    {
        if (__Hotfix0_HideProgressUI != null)
        {
            __Hotfix0_HideProgressUI(this);
            return;
        }
        if (_instance.activeSelf)
        {
            GameObjectExpand.AFHide(_instance);
            if (valueTo != null)
            {
                // Pausing keeps the tween alive, so PlayAni can restart it rather than building a
                // new one.
                valueTo.Pause<Tweener>();
            }
        }
    }

    private void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }
        MsgDispatch.RemoveListener((object) 0x1878F, new Action<object>(UpdateCheckComplete));
        if (valueTo != null)
        {
            // Stops the looping tween so its OnUpdate callback no longer writes to this panel's
            // sprite.
            valueTo.Kill(false);
        }
    }

    private void OnUpdateValue(object param)
    {
        float fill;
        if (__Hotfix0_OnUpdateValue != null)
        {
            __Hotfix0_OnUpdateValue(this, param);
        }
        else
        {
            // param must be a boxed float; the tween in PlayAni passes its current 0..1 value.
            fill = (float) param;
            progressSprite.fillAmount = fill;
            if (progressEffect != null)
            {
                float effectX = tranProgressW * fill;
                TransformExpand.AFSetX(progressEffect, effectX);
            }
        }
    }

    private void PlayAni()
    {
        if (__Hotfix0_PlayAni != null)
        {
            __Hotfix0_PlayAni(this);
        }
        else
        {
            if (valueTo == null)
            {
                float number = 0f;
                // Tweens a captured local from 0 to 1 over 3 seconds and restarts forever (-1
                // loops). SetUpdate(true) makes it ignore Time.timeScale. Each step feeds the
                // value to OnUpdateValue.
                valueTo = DOTween.To(() => number, x => number = x, 1f, 3f).SetLoops<Tweener>(-1, LoopType.Restart).SetUpdate<Tweener>(true).OnUpdate<Tweener>(delegate {
                        this.OnUpdateValue(number);
                    });
                return;
            }
            // Only a stopped tween is restarted; a playing one is left running, so a repeated show
            // does not snap the bar back to empty.
            if (!valueTo.IsPlaying())
            {
                valueTo.Restart(true, -1f);
                valueTo.Play<Tweener>();
            }
        }
    }

    private void SetLabelProgressStr(int value)
    {
        if (__Hotfix0_SetLabelProgressStr != null)
        {
            __Hotfix0_SetLabelProgressStr(this, value);
        }
        else if (value < 100)
        {
            // Clamps the index to the last entry, so calls past the third keep showing it; e.g.
            // with three entries the fourth call uses index 2 and leaves randomStrID at 3, and
            // each later call clamps back to 2.
            randomStrID = (randomStrID >= randomProgressStr.Length) ? (randomProgressStr.Length - 1) : randomStrID;
            // Entries are null until UpdateCheckComplete fills them.
            this.labelProgressStr = randomProgressStr[randomStrID++];
        }
        else
        {
            // Any value of 100 or more shows this tip text in place of a status string.
            labelProgressStr = Global.GetTip("P_UIP_11513", Array.Empty<object>());
        }
    }

    private void SetLabelProgressText()
    {
        if (__Hotfix0_SetLabelProgressText != null)
        {
            __Hotfix0_SetLabelProgressText(this);
        }
        else if (string.IsNullOrEmpty(labelProgressStr))
        {
            // An empty status leaves the label blank rather than showing the dots on their own.
            labelProgress.text = labelProgressStr;
        }
        else
        {
            labelProgress.text = labelProgressStr + loadingPoint;
        }
    }

    public void ShowProgressUI()
    {
        if (__Hotfix0_ShowProgressUI != null)
        {
            __Hotfix0_ShowProgressUI(this);
        }
        else if (!_instance.activeSelf)
        {
            // The description is refreshed each time the panel goes from hidden to shown; a panel
            // that is already visible is left untouched.
            ProgressTextAutoPoint.SetText(LoadingPanel.GetLoaingDes());
            GameObjectExpand.AFShow(_instance);
            PlayAni();
        }
    }

    private void Update()
    {
        if (__Hotfix0_Update != null)
        {
            __Hotfix0_Update(this);
            return;
        }
        // curTime adds the frame delta until it reaches refreshTime (1 second by default), then
        // resets and redraws. The resetting frame adds no delta.
        if (curTime >= refreshTime)
        {
            curTime = 0f;
            ChangeLoadingPoint();
            SetLabelProgressText();
        }
        else
        {
            curTime += Time.deltaTime;
        }
    }

    public void UpdateProgress(object param)
    {
        if (__Hotfix0_UpdateProgress != null)
        {
            __Hotfix0_UpdateProgress(this, param);
        }
        else
        {
            // Progress codes: -1 resets the run, 0 sets the status to "1", and any other value
            // goes through SetLabelProgressStr.
            int progress = (int) param;
            if (progress != -1)
            {
                if (progress == 0)
                {
                    labelProgressStr = "1";
                }
                else
                {
                    SetLabelProgressStr(progress);
                }
            }
            else
            {
                // Restarts the bar from empty and clears the index, the status and the label, so
                // the next run begins again at the first status string.
                if (valueTo != null)
                {
                    valueTo.Restart(true, -1f);
                    valueTo.PlayForward();
                }
                randomStrID = 0;
                labelProgress.text = string.Empty;
                labelProgressStr = string.Empty;
            }
        }
    }

    public void UpdateProgressText(object param)
    {
        bool showPoint;
        if (__Hotfix0_UpdateProgressText != null)
        {
            __Hotfix0_UpdateProgressText(this, param);
        }
        else
        {
            // Any non-null param shows the auto-point text with the current description; null
            // hides it and clears its text.
            showPoint = param != null;
            if (ProgressTextAutoPoint.gameObject.activeSelf != showPoint)
            {
                ProgressTextAutoPoint.gameObject.SetActive(showPoint);
            }
            if (showPoint)
            {
                ProgressTextAutoPoint.SetText(LoadingPanel.GetLoaingDes());
            }
            else
            {
                ProgressTextAutoPoint.SetText("");
            }
        }
    }

    private void UpdateCheckComplete(object param)
    {
        if (__Hotfix0_UpdateCheckComplete != null)
        {
            __Hotfix0_UpdateCheckComplete(this, param);
        }
        else
        {
            // Loads the three status strings by key from the preload config; SetLabelProgressStr
            // cycles through them in this order.
            randomProgressStr[0] = AssetsManager._instance.GetPreLoadConfigConfig("Initializing_Environment");
            randomProgressStr[1] = AssetsManager._instance.GetPreLoadConfigConfig("Map_Being_Created");
            randomProgressStr[2] = AssetsManager._instance.GetPreLoadConfigConfig("Entering_World ");
        }
    }

    public AutoPointPointPoint ProgressTextAutoPoint;
    public Transform progressEffect;
    public Transform progressUI;
    /// <summary>
    /// Full width of the progress sprite, read in Awake.
    /// </summary>
    private float tranProgressW;
    /// <summary>
    /// Created lazily by PlayAni, paused by HideProgressUI, restarted by UpdateProgress(-1) and
    /// killed in OnDestroy.
    /// </summary>
    private Tweener valueTo;

    private string labelProgressStr;

    /// <summary>
    /// Zero to three dots, advanced by ChangeLoadingPoint.
    /// </summary>
    private string loadingPoint;
    private float refreshTime;
    private float curTime;

    /// <summary>
    /// Next index into randomProgressStr; reset to 0 by UpdateProgress(-1).
    /// </summary>
    private int randomStrID;
    private string[] randomProgressStr;
    public GameObject _instance;
    public UISprite progressSprite;
    public UILabel labelProgress;
    /// <summary>
    /// XLua hotfix hooks, one per method; when a hook is assigned, its method passes its arguments
    /// to it and skips its own body.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateCheckComplete;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Update;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ActiveSelf;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowProgressUI;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_HideProgressUI;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlayAni;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnUpdateValue;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateProgress;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ChangeLoadingPoint;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetLabelProgressStr;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetLabelProgressText;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateProgressText;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public ProgressUIPanel()
    {
        labelProgressStr = "";
        loadingPoint = "";
        refreshTime = 1f;
        randomProgressStr = new string[3];
        // Runs after the field initialisation above, so a constructor hook sees refreshTime at 1
        // and the three-slot string array.
        XLua.__XLua_Gen_Delegate0 castdelegate = ProgressUIPanel._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
/// <summary>
/// Panel whose behaviour lives in message handlers: each method sends a "mountAndWing_" message
/// through MsgDispatch. It passes itself as the payload, or a dictionary with "this" and "param"
/// when there is an argument.
/// </summary>
public class MountAndWingData : CustomBehavior
{
    public override void Requestor(FullShieldWindowMsg menu)
    {
        if (__Hotfix0_Requestor != null)
        {
            __Hotfix0_Requestor(this, menu);
        }
        else
        {
            // Wraps the panel and its argument under the keys "this" and "param", the same shape
            // used by Init, SelectVcoin and MountItem_Click.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("this", this);
            dictionary.Add("param", menu);
            MsgDispatch.SendMsg("mountAndWing_Requestor", dictionary, true);
        }
    }

    public override void Init(object param)
    {
        if (__Hotfix0_Init != null)
        {
            __Hotfix0_Init(this, param);
        }
        else
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("this", this);
            dictionary.Add("param", param);
            MsgDispatch.SendMsg("mountAndWing_Init", dictionary, true);
        }
    }

    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
        }
        else
        {
            // The logic object is created before the Awake message is sent, and the result is
            // stored in typeObj.
            typeObj = HotInterface.InitObject("LogicLibrary.MountAndWingLogic");
            MsgDispatch.SendMsg("mountAndWing_Awake", this, true);
        }
    }

    private void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_OnDestroy", this, true);
        }
    }

    public void WingLevelUp()
    {
        if (__Hotfix0_WingLevelUp != null)
        {
            __Hotfix0_WingLevelUp(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_WingLevelUp", this, true);
        }
    }

    private void Close_Guide()
    {
        if (__Hotfix0_Close_Guide != null)
        {
            __Hotfix0_Close_Guide(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_Close_Guide", this, true);
        }
    }

    public void Up()
    {
        if (__Hotfix0_Up != null)
        {
            __Hotfix0_Up(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_Up", this, true);
        }
    }

    public void OnkeyUp()
    {
        if (__Hotfix0_OnkeyUp != null)
        {
            __Hotfix0_OnkeyUp(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_OnkeyUp", this, true);
        }
    }

    public void SelectVcoin(UIToggle togg)
    {
        if (__Hotfix0_SelectVcoin != null)
        {
            __Hotfix0_SelectVcoin(this, togg);
        }
        else
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("this", this);
            dictionary.Add("param", togg);
            MsgDispatch.SendMsg("mountAndWing_SelectVcoin", dictionary, true);
        }
    }

    public void OnHelpClick()
    {
        if (__Hotfix0_OnHelpClick != null)
        {
            __Hotfix0_OnHelpClick(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_OnHelpClick", this, true);
        }
    }

    private void MountOnekeyUp()
    {
        if (__Hotfix0_MountOnekeyUp != null)
        {
            __Hotfix0_MountOnekeyUp(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_MountOnekeyUp", this, true);
        }
    }

    public void LevelUp()
    {
        if (__Hotfix0_LevelUp != null)
        {
            __Hotfix0_LevelUp(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_LevelUp", this, true);
        }
    }

    private void CreatMount()
    {
        if (__Hotfix0_CreatMount != null)
        {
            __Hotfix0_CreatMount(this);
        }
        else
        {
            MsgDispatch.SendMsg("mountAndWing_CreatMount", this, true);
        }
    }

    public void MountItem_Click(int mountID)
    {
        if (__Hotfix0_MountItem_Click != null)
        {
            __Hotfix0_MountItem_Click(this, mountID);
        }
        else
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("this", this);
            dictionary.Add("param", mountID);
            // mountID travels boxed as an int under "param".
            MsgDispatch.SendMsg("mountAndWing_MountItem_Click", dictionary, true);
        }
    }

    public GameObject levelupWing;
    public UILabel labelWingLevelupDesc;
    public Transform needContent;
    public EquipItem wingNeedItem1;
    public UILabel wingNeedNumber1;
    public UILabel wingNeedName1;
    public EquipItem wingNeedItem2;
    public UILabel wingNeedNumber2;
    public UILabel wingNeedName2;
    public EquipItem wingNeedItem3;
    public UILabel wingNeedNumber3;
    public UILabel wingNeedName3;
    public UIGrid scrollGrid;
    public GameObject mountItemPrefab;
    public UILabel title;
    public List<GameObject> attrUpIcons;
    public UISprite level;
    public GameObject TeXiao;
    public Transform LevelUpButton;
    /// <summary>
    /// "new" hides a member of the same name inherited from CustomBehavior.
    /// </summary>
    public new AttributeLabels attrLabels;
    public AttributeUpLabels attrUpLabes;
    public FightDesp fdesp;
    private object typeObj;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Requestor;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_WingLevelUp;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close_Guide;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Up;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnkeyUp;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SelectVcoin;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnHelpClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_MountOnekeyUp;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LevelUp;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_CreatMount;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_MountItem_Click;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public MountAndWingData()
    {
        XLua.__XLua_Gen_Delegate0 castdelegate = MountAndWingData._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
/// <summary>
/// Plain stats record for one mount; MountAndWingItem.SetData reads mMountTypeId from it.
/// </summary>
public class MountData
{
    public string Name;

    public int mMountTypeId;

    public int mMountID;

    public int mMountLife;

    public int mMountDefense;

    public int mMountDefenseMax;

    public int mMountMagicDefense;

    public int mMountMagicDefenseMax;

    public int mMountAttack;

    public int mMountAttackMax;

    public int mMountSpeed;

    public int mMountPower;

    public int mMountStar;

    public int mMountPhase;

    /// <summary>
    /// Experience is stored as floats, while the other stats are ints.
    /// </summary>
    public float mMountExp;

    public float mMountExpMax;

    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public MountData()
    {
        XLua.__XLua_Gen_Delegate0 castdelegate = MountData._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
public class MountAndWingItem : MonoBehaviour
{
    private void OnClick()
    {
        if (__Hotfix0_OnClick != null)
        {
            __Hotfix0_OnClick(this);
        }
        else
        {
            // Forwards this item's mMountID to the owning panel, which turns it into a message;
            // with no controller, a click does nothing.
            if (this.controller != null)
            {
                this.controller.MountItem_Click(mMountID);
            }
        }
    }

    private void Select()
    {
        if (__Hotfix0_Select != null)
        {
            __Hotfix0_Select(this);
        }
        else
        {
            // Selection is shown only through the frame object.
            GameObjectExpand.AFShow(this.frame);
        }
    }

    private void UnSelect()
    {
        if (__Hotfix0_UnSelect != null)
        {
            __Hotfix0_UnSelect(this);
        }
        else
        {
            GameObjectExpand.AFHide(this.frame);
        }
    }

    public void SetData(MountData data)
    {
        if (__Hotfix0_SetData != null)
        {
            __Hotfix0_SetData(this, data);
            return;
        }
        // Looks up the mount's quality by type id in InterClient.mItemDesp2, so data must be
        // non-null.
        int quality = InterClient.mItemDesp2[data.mMountTypeId]._DB._quality;
        SetQuality(quality);
    }

    public void SetQuality(int quality)
    {
        if (__Hotfix0_SetQuality != null)
        {
            __Hotfix0_SetQuality(this, quality);
        }
        else
        {
            // The effect sprite is set from the quality through EquipUtil.
            EquipUtil.AddItemEffect(this.ItemEffect, quality, 68);
        }
    }

    public MountAndWingData controller;
    public int mMountID;
    public UITexture ItemTexture;
    public UISprite ItemSprite;
    public GameObject frame;
    public UISprite ItemEffect;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Select;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_UnSelect;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetData;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetQuality;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public MountAndWingItem()
    {
        XLua.__XLua_Gen_Delegate0 castdelegate = MountAndWingItem._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
/// <summary>
/// Popup listing the results of a one-key action. ResultObj entries come from ObjPrefab and are
/// kept in AllObjs for reuse.
/// </summary>
public class OneKeyResult : MonoBehaviour
{
    public UILabel mYBCount;
    public UIGrid mGrid;
    public Transform ObjTran;
    public GameObject ObjPrefab;
    private List<ResultObj> AllObjs;

    public void ShowResuilt(string msg)
    {
        if (__Hotfix0_ShowResuilt != null)
        {
            __Hotfix0_ShowResuilt(this, msg);
            return;
        }
        // Shows the popup and clears the old count and entries before parsing.
        GameObjectExpand.AFShow(base.gameObject);
        this.mYBCount.text = "";
        this.HideObjs();
        if (msg.Contains("?"))
        {
            // Format: "<count>#<entry>;<entry>;...". Everything from the first '?' on is dropped.
            // E.g. "-120#A_3;B_0;?x" gives count "120", A shown and B hidden, so itemCount is 1.
            msg = msg.Split(new char[] { '?' })[0];
        }
        if (msg.Contains("#"))
        {
            // The count label takes the text before the first '#', with every '-' removed.
            this.mYBCount.text = msg.Split(new char[] { '#' })[0].Replace("-", "");
            // Only the segment between the first and second '#' is read.
            string str = msg.Split(new char[] { '#' })[1];
            // A list with no ';' is not parsed, so a single entry needs a trailing ';' to appear.
            if (str.Contains(";"))
            {
                string[] strArray = str.Split(new char[] { ';' });
                int itemCount = 0;
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Skips empty segments, such as the one after a trailing ';'. Only segment
                    // positions 0 to 5 are read, so at most six entries are shown.
                    if (!string.IsNullOrEmpty(strArray[i]) && (i < 6))
                    {
                        // Reuses a pooled ResultObj while the pool is long enough; otherwise it
                        // creates one from the prefab and appends it.
                        if (this.AllObjs.Count > i)
                        {
                            this.AllObjs[i].SetParam(strArray[i]);
                            if (this.AllObjs[i].gameObject.activeSelf)
                            {
                                // Only entries that SetParam left active are counted; a zero or
                                // unparsable number hides the entry.
                                itemCount++;
                            }
                        }
                        else
                        {
                            // New entries sit under ObjTran at the origin, at 0.8 scale, until the
                            // grid repositions them.
                            GameObject item = Instantiate<GameObject>(this.ObjPrefab);
                            item.transform.parent = this.ObjTran;
                            item.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                            item.transform.localPosition = Vector3.zero;
                            ResultObj component = item.GetComponent<ResultObj>();
                            component.SetParam(strArray[i]);
                            this.AllObjs.Add(component);
                            if (component.gameObject.activeSelf)
                            {
                                itemCount++;
                            }
                        }
                    }
                }
                // Items per line: fewer than 4 items gives 0. Otherwise it is ceil(itemCount / 3), so 5
                // items give 2 and 6 items give 2.
                if (itemCount < 4)
                {
                    this.mGrid.maxPerLine = 0;
                }
                else if ((itemCount % 3) == 0)
                {
                    this.mGrid.maxPerLine = itemCount / 3;
                }
                else
                {
                    this.mGrid.maxPerLine = (itemCount / 3) + 1;
                }
                // Cell height and entry scale shrink as the count grows. Zero visible entries
                // closes the popup, and counts above six cannot occur.
                switch (itemCount)
                {
                    case 0:
                        this.Close_Click();
                        break;

                    case 1:
                        this.mGrid.cellHeight = 0f;
                        foreach (ResultObj resultObj in this.AllObjs)
                        {
                            if ((resultObj != null) && resultObj.gameObject.activeSelf)
                            {
                                resultObj.transform.localScale = Vector3.one;
                            }
                        }
                        break;

                    case 2:
                        this.mGrid.cellHeight = 80f;
                        foreach (ResultObj resultObj in this.AllObjs)
                        {
                            if ((resultObj != null) && resultObj.gameObject.activeSelf)
                            {
                                resultObj.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                            }
                        }
                        break;

                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        this.mGrid.cellHeight = 55f;
                        foreach (ResultObj resultObj in this.AllObjs)
                        {
                            if ((resultObj != null) && resultObj.gameObject.activeSelf)
                            {
                                resultObj.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                            }
                        }
                        break;
                }
                // Repositioning is deferred by 0.1 seconds through Invoke, after this call's show,
                // hide and scale changes.
                base.Invoke("ReGrid", 0.1f);
            }
        }
    }

    public void Close_Click()
    {
        if (__Hotfix0_Close_Click != null)
        {
            __Hotfix0_Close_Click(this);
            return;
        }
        // Clears the count and hides every entry before hiding the popup, so the next show starts
        // blank.
        this.mYBCount.text = "";
        this.HideObjs();
        GameObjectExpand.AFHide(base.gameObject);
    }

    private void ReGrid()
    {
        if (__Hotfix0_ReGrid != null)
        {
            __Hotfix0_ReGrid(this);
        }
        else
        {
            this.mGrid.Reposition();
        }
    }

    private void HideObjs()
    {
        if (__Hotfix0_HideObjs != null)
        {
            __Hotfix0_HideObjs(this);
        }
        else
        {
            // Moves each pooled entry back to the origin and hides it; null slots are skipped. The
            // pool only grows.
            foreach (ResultObj resultObj in this.AllObjs)
            {
                if (resultObj != null)
                {
                    resultObj.transform.localPosition = Vector3.zero;
                    GameObjectExpand.AFHide(resultObj.gameObject);
                }
            }
        }
    }

    public void ButtonSound()
    {
        if (__Hotfix0_ButtonSound != null)
        {
            __Hotfix0_ButtonSound(this);
        }
        else
        {
            Global.OpenCloseSound();
        }
    }
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowResuilt;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close_Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReGrid;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_HideObjs;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ButtonSound;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public OneKeyResult()
    {
        // The pool starts empty and is filled by ShowResuilt.
        AllObjs = new List<ResultObj>();
        XLua.__XLua_Gen_Delegate0 castdelegate = OneKeyResult._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
public class ResultObj : MonoBehaviour
{
    public void SetParam(string msg)
    {
        if (__Hotfix0_SetParam != null)
        {
            __Hotfix0_SetParam(this, msg);
            return;
        }
        // An entry without '_' leaves both labels and the visibility unchanged.
        if (msg.Contains("_"))
        {
            // E.g. "A_3" shows "A" and "x 3"; "A_0" or "A_x" fills the labels but hides the entry.
            this.mCount.text = msg.Split(new char[] { '_' })[0];
            this.mNum.text = "x " + msg.Split(new char[] { '_' })[1];
            int result = 0;
            // A failed parse leaves result at 0, which hides the entry.
            int.TryParse(msg.Split(new char[] { '_' })[1], out result);
            if (result <= 0)
            {
                GameObjectExpand.AFHide(base.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(base.gameObject);
            }
        }
    }

    public UILabel mCount;
    public UILabel mNum;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetParam;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public ResultObj()
    {
        XLua.__XLua_Gen_Delegate0 castdelegate = ResultObj._c__Hotfix0_ctor;
        if (castdelegate != null)
        {
            castdelegate(this);
        }
    }
}
