/*
 * Shows one refine slot of a panel: a row of attribute labels, a cost count and lock/unlock
 * markers, all filled from the refine table row for a key. SetView either fills the slot at once
 * through ShowData or first runs DoAnim, which steps a selection marker across the labels and
 * stops on the one at position belong minus one. While the animation runs, a flag on
 * ShenBingPanelViewDataLogic is false. ItemClick forwards the slot index through the callback
 * given to RefineSendAction only when that flag is true. ShenBing_CloseWashPanel lets the wait end
 * early by showing the values DoAnim stashed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using DataLibrary;
using AllaNor;

public class refineItemView : MonoBehaviour
{
    /// <summary>
    /// 1-based slot number, set in Start and passed to the send callback.
    /// </summary>
    int itemIndex;
    public List<UILabel> UILabels;
    Action<int> RefineSendCall;
    /// <summary>
    /// ShowData rewrites the attribute labels only when the key differs from this value, which
    /// starts at 0.
    /// </summary>
    int oldRefineKey = 0;
    public Transform select_tf;
    public GameObject lock_go;
    public GameObject attribute_go;
    public GameObject unlock_go;
    public UILabel needNum_lbl;
    public UISprite item_spr;
    public GameObject item_go;
    /// <summary>
    /// Copies of the DoAnim arguments, so ShenBing_CloseWashPanel can draw the same result without
    /// waiting for the coroutine.
    /// </summary>
    int RefineKeyTmp;
    int belongTmp;
    bool isUpRefineBoolTmp;
    void SetActive(GameObject go, bool isBool)
    {
        go.SetActive(isBool);
    }
    void UILabelText(UILabel uILabel, string str)
    {
        uILabel.text = str;
    }
    /// <summary>
    /// 加载成功事件
    /// </summary>
    void OnEnable()
    {
        // Hides the selection marker each time the slot is enabled, so a marker left by an earlier
        // animation is not shown.
        GameObjectExpand.AFHide(this.select_tf.gameObject);
    }

    /// <summary>
    /// 添加UI监听
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(this.item_go).onClick = ItemClick;
    }
    /// <summary>
    /// 添加监听
    /// </summary>
    void AddListeners()
    {
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    void RemoveListeners()
    {
    }
    void Awake()
    {
        AddUIListeners();
    }

    void Start()
    {
      
        // The first child gets 1 and the third gets 3, so the value follows the slot's position
        // under its parent.
        itemIndex = this.transform.GetSiblingIndex()+1;

    }

    public void RefineSendAction(Action<int> action)
    {
        RefineSendCall = action;
    }
    /// <summary>
    /// 设置ui
    /// </summary>
    public void SetView(int RefineKey, int belong,bool isUpRefineBool, bool is_refine_item)
    {
        //新阵位没有此仙缘 
        if (RefineKey == 0 && !isUpRefineBool)
        {
            return;
        }

        // A key of 0 with no upgrade returns early and leaves the slot unchanged. The animation
        // runs only when is_refine_item and isUpRefineBool are both true; any other case redraws
        // at once.
        if (is_refine_item && isUpRefineBool)
        {
            StartCoroutine(DoAnim(RefineKey, belong, isUpRefineBool));
        }
        else
        {
            ShowData(RefineKey, belong, isUpRefineBool);
        }
    }
    /// <summary>
    /// Registering this item on the logic object and clearing GetShenBingRefreshIsOver makes
    /// ItemClick show a tip instead of sending until the coroutine ends.
    /// </summary>
    private IEnumerator DoAnim(int RefineKey, int belong, bool isUpRefineBool)
    {
        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().refineItem = this;
        RefineKeyTmp = RefineKey;
        belongTmp = belong;
        isUpRefineBoolTmp = isUpRefineBool;
        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GetShenBingRefreshIsOver = false;
        yield return null;
        GameObjectExpand.AFShow(this.select_tf.gameObject);
        float time = 0;
        int index = 0;
        // In the first phase the marker moves one label every 0.1 s and wraps to the first label
        // after the last, for about one second.
        while (time < 1)
        {
            if(index < UILabels.Count)
            {
                select_tf.transform.parent = UILabels[index].transform.parent;
                TransformExpand.AFReset(select_tf);
                GameObjectExpand.AFHideShow(select_tf.gameObject);
            }
            yield return WaitForSecondsCache.WaitForSeconds_01;
            index++;
            if (index >= UILabels.Count)
            {
                index = 0;
            }
            time += 0.1f;
        }
        yield return null;
        time = 0;

        // The second phase steps every 0.3 s. It ends only once at least one second has passed and
        // index equals belong minus one; with belong 3 it stops on the third label.
        while (time < 1 || index != belong - 1)
        {
            if (index < UILabels.Count)
            {
                select_tf.transform.parent = UILabels[index].transform.parent;
                TransformExpand.AFReset(select_tf);
                GameObjectExpand.AFHideShow(select_tf.gameObject);
            }
            yield return WaitForSecondsCache.WaitForSeconds_03;
            index++;
            if (index >= UILabels.Count)
            {
                index = 0;
            }
            time += 0.3f;
        }
        // Places the marker on the label it stopped at before the flag is restored.
        if (index < UILabels.Count)
        {
            select_tf.transform.parent = UILabels[index].transform.parent;
            TransformExpand.AFReset(select_tf);
            GameObjectExpand.AFHideShow(select_tf.gameObject);
        }
        yield return null;
        // The registration is cleared and the flag restored before ShowData runs and the finish
        // message is sent.
        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().refineItem = null;
        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GetShenBingRefreshIsOver = true;
        ShowData(RefineKey, belong, isUpRefineBool);
        MsgDispatch.SendMsg(ShenBingPanelViewDataLogic.FinishRefineAnim, null);
    }

    /// <summary>
    /// 关闭洗练面板
    /// </summary>
    public void ShenBing_CloseWashPanel()
    {
        // Draws the stashed result and sends the same finish message DoAnim sends at its end.
        ShowData(RefineKeyTmp, belongTmp, isUpRefineBoolTmp);
        MsgDispatch.SendMsg(ShenBingPanelViewDataLogic.FinishRefineAnim, null);
    }
    /// <summary>
    /// 显示洗练数据
    /// </summary>
    void ShowData(int RefineKey,int belong, bool isUpRefineBool)
    {
        //角色仙元洗练属性
        godWeapon_refineDB godWeapon_RefineDB = JsonDB.Get_godWeapon_refineDB(RefineKey);

        string[] cost_itemdata;
        //需要突破的品阶
        int need_strengthen_lv;

        // Refine entries are split on '|', and entry i is written to UILabels[i], so the row needs
        // no more entries than there are labels.
        string[] refine_attr = godWeapon_RefineDB._refine_attr.Split('|');

        //详细消耗
        cost_itemdata = godWeapon_RefineDB._cost_item.Split(';');

        //需要突破的品阶
        need_strengthen_lv = godWeapon_RefineDB._need_strengthen_lv;

        //消耗道具数量和属性文字
        if (oldRefineKey != RefineKey)
        {
            for (int i = 0; i < refine_attr.Length; i++)
            {

                // Entry i is highlighted only when belong is not 0 and equals i+1, so belong 0
                // leaves every entry plain.
                AlterGrey(refine_attr[i], belong != 0 && belong - 1 == i, i);

            }

        }

        //消耗修仙道具数量
        UILabelText(this.needNum_lbl, StringHelper.BuildString("X", cost_itemdata[1]));

        //突破品阶文本
        UILabelText(this.lock_go.GetComponent<UILabel>(), StringHelper.BuildString(need_strengthen_lv, Global.GetTip("D_C_L_10734")));

        //锁
        SetActive(this.lock_go, belong == 0);

        //解锁
        SetActive(this.unlock_go, belong != 0);
    }
    /// <summary>
    /// 变化文字
    /// </summary>
    void AlterGrey(string str, bool isNeedBool, int k)
    {
        //类型:数字
        Dictionary<int, long> KeyValues = new Dictionary<int, long>();

        //数据库类型
        int attribute_dataBaseKey = AFUtil.ParseInt(JsonSplitData(str, 1, ';'), 0);

        //数量
        KeyValues[attribute_dataBaseKey] = AFUtil.ParseInt(JsonSplitData(str, 2, ';'), 0);

        ////修仙属性文字变色
        string text = StringHelper.BuildStringFormat(isNeedBool ? "[448CBD]{0} [45BC55]+{1}" : "[A19183]{0} +{1}",
            (attribute_dataBaseKey == (int)EnumAttr.XianGongBingZhun /*伤害效果*/|| attribute_dataBaseKey == (int)EnumAttr.XiuFaBingZhun) /*士气效果*/
            ? JsonDB.Get_character_attributeDB(attribute_dataBaseKey)._name :
              Global.GetAttributeName(attribute_dataBaseKey),
              Global.GetAttributeNum(attribute_dataBaseKey, KeyValues[attribute_dataBaseKey]));

        UILabelText(UILabels[k], text);

    }

    public void HideSelect()
    {
        GameObjectExpand.AFHide(this.select_tf.gameObject);

    }

    /// <summary>
    /// 互换的属性变文字
    /// </summary>
    void SwapGrey(string[] refine, int oldPos, int newPos)
    {
        // The old position is drawn plain and the new one highlighted.
        AlterGrey(refine[oldPos], false, oldPos);//替换成被替换品质的属性
        AlterGrey(refine[newPos], true, newPos);//把文字换成高品质属性
    }
    /// <summary>
    /// 上阵灰态
    /// </summary>
    void SetBtnGrey(bool isGreyBool)
    {
        // Depends on child order: child 1 holds the label and child 0 a sprite.
        Global.SetGrey(item_go.GetComponent<UISprite>(), item_go.transform.GetChild(1).GetComponent<UILabel>(), isGreyBool, false);


        Global.SetGrey(item_go.transform.GetChild(0).GetComponent<UISprite>(), isGreyBool);

        // Turning the collider off stops clicks while the button is grey.
        item_go.GetComponent<BoxCollider>().enabled = !isGreyBool;

    }
    /// <summary>
    /// 切割数据
    /// </summary>
    string JsonSplitData(string strDB, int m, char sqlit)
    {
        // An m past the last field throws IndexOutOfRangeException.
        string[] data = strDB.Split(sqlit);
        return data[m];
    }




    /// <summary>
    /// 一键洗练请求服务器
    /// </summary>
    public void ItemClick(GameObject go)
    {
        PlaySound();
        LoggerHelper.Info("点击==" + itemIndex);
        if (ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GetShenBingRefreshIsOver)
        {
            RefineSendCall?.Invoke(itemIndex);
        }
        else
        {
            Global.Alert(Global.GetTip("ShenBing_Tip_1"));
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }



}
