/*
 * Fills one wine list entry from a WineDetail and turns its buttons into NpcTalk requests.
 * setDetail sets labels, cube visibility, icon, bag count and quality effect. While the drink
 * button state is StateCountdown, a coroutine counts the button label down each second.
 * SetButtonTextAndCountDown updates that button from a later message. Click indexes come from
 * page, page size and order.
 */
using AllaNor;
using UnityEngine;
using System.Collections;
using System;

public class Wine : MonoBehaviour
{
    public UIDragScrollView dragsc;
    public WineUIDetail wine;

    /// <summary>
    /// Set by setDetail and read by every other instance method, so setDetail must run first.
    /// </summary>
    WineDetail detail;

    public void setDetail(WineDetail detail)
    {
        this.detail = detail;
        SetLabels();
        SetCubeActive();
        SetIconAndNumAndEffect();
        // Stopping running coroutines first means at most one countdown writes the button label.
        StopAllCoroutines();
        RefreshButtonText(wine.drinkButtonText, detail.btn_drink_state, this, CountOver);
    }

    public delegate void CountOverHandle();
    public static void RefreshButtonText(UILabel label,int state,MonoBehaviour behaviour,CountOverHandle countOver)
    {
        if (state == StateCountdown)
        {
            int time = 0;
            // Here the label holds a raw count of seconds that may be negative; "-3725" becomes
            // 3725, shown as "1:2:5", which the coroutine parses back.
            int.TryParse(label.text, out time);
            time = Mathf.Abs(time);
            label.text = SecondToHHMMSS(time);
            behaviour.StartCoroutine(countDownBtn(label, countOver));
        }
    }

    /// <summary>
    /// 这个方法用来外部更新喝酒按钮
    /// </summary>
    /// <param name="msg"></param>
    public void SetButtonTextAndCountDown(string msg)
    {
        // Only the part before '?' is used, split on ','; "120,1" sets the text to "120" and state
        // 1, which starts a countdown from 2:0.
        string[] tmp = msg.Split('?')[0].Split(',');
        detail.btn_drink_text =  wine.drinkButtonText.text = tmp[0];
        int.TryParse(tmp[1], out detail.btn_drink_state);
        SetIconAndNumAndEffect();
        StopAllCoroutines();
        RefreshButtonText(wine.drinkButtonText, detail.btn_drink_state, this, CountOver);
    }

    public void SetScrollView(UIScrollView sc)
    {
        dragsc.scrollView = sc;
    }

    public void CubeButtonClick()
    {
        String t;
        // Page 2, 10 items a page and order 3 give 4000 + 10 + 3 = 4013; DrinkButtonClick gives
        // 3013 for the same entry.
        int NPCFuncIndex = 4000 + (detail.page-1) * detail.pageItemMaxNum + detail.order;
        t = (NPCFuncIndex).ToString() + "";
        Global.mInterClient.NpcTalk(detail.npcID, t);
    }

    public void DrinkButtonClick()
    {
        String t;
        int NPCFuncIndex = 3000 + (detail.page-1) * detail.pageItemMaxNum + detail.order;
        t = (NPCFuncIndex).ToString() + "";
        Global.mInterClient.NpcTalk(detail.npcID, t);
    }
    public void SetIconAndNumAndEffect()
    {
        // GetItemDef throws when no definition has this name, so the effect, icon and count are
        // then left unset.
        var itemDef = GetItemDef(detail.name);
        EquipUtil.AddItemEffect(wine.ItemEffect, itemDef._DB._quality, 68);
        SetIcon(itemDef._DB._icon_id);
        wine.haveNum.text = GetItemNumInBag(itemDef._DB._item_id).ToString();
    }

    /// <summary>
    /// 通过item的order获取所有道具中的id
    /// </summary>
    /// <returns></returns>
    public int GetItemId()
    {
        // Same layout as the click indexes: page 2, size 10, order 3 gives 1013.
        return 1000 + (detail.page - 1) * detail.pageItemMaxNum + detail.order;
    }

    //暂已经没有倒计时了
    void CountOver()
    {
        wine.drinkButtonText.text = Global.GetTip("W_11658");
    }

    #region 基础方法

    const int StateCountdown = 1;//服务端返回倒计时按钮
    //转换成int
    static int HHMMSSTOSecend(string text)
    {
        string[] time = text.Split(':');
        int hour = 0;
        int min = 0;
        int sec = 0;
        // Two parts are read as min:sec and three as hour:min:sec; any other count, and any
        // unparsable part, counts as 0.
        if (time.Length == 2)
        {
            int.TryParse(time[0], out min);
            int.TryParse(time[1], out sec);
        }
        else if (time.Length == 3)
        {
            int.TryParse(time[0], out hour);
            int.TryParse(time[1], out min);
            int.TryParse(time[2], out sec);
        }
        return hour * 3600 + min * 60 + sec;
    }
    //转换成时分秒
    static string SecondToHHMMSS(int time)
    {
        int hour,min, sec;
        // No zero padding: 125 gives "2:5", and hours are shown only from 3600 up, e.g. 3725 gives
        // "1:2:5".
        sec = time % 60;
        min = time / 60 % 60;
        if (time >= 3600)
        {
            hour = time / 3600;
            return hour + ":" + min + ":" + sec;
        }
        else
        {
            return min + ":" + sec;
        }

    }
    //改变文字Label倒计时
    static IEnumerator countDownBtn(UILabel label, CountOverHandle handle)
    {
        // The start value is read back from the label, so its text must be in the form
        // SecondToHHMMSS writes.
        int time = HHMMSSTOSecend(label.text);//从文字中解析
        // Each pass waits a second, then decrements and redraws; once time reaches 0 the loop ends
        // and handle runs.
        do
        {
            yield return new WaitForSeconds(1);
            time--;
            label.text = SecondToHHMMSS(time);
        }
        while (time > 0);
        if (handle != null)
        {
            handle();
        }
    }
    //获取详细信息
    static InterMsg.InterItemDef GetItemDef(string name)
    {
        // Linear scan under the dictionary's lock; the first definition whose name matches is
        // returned.
        lock (InterClient.mItemDesp2)
        {
            var items = InterClient.mItemDesp2;
            foreach (var key in items.Keys)
            {
                if (items[key]._DB._name == name)
                {
                    return items[key];
                }
            }
            throw new Exception("Item Not Found " + name);
        }
    }

    //遍历背包，找到指定的物品
    static int GetItemNumInBag(int typeid)
    {
        int count = 0;
        lock (Global.mInterClient.mMainCharacter.mItems)
        {
            var items = Global.mInterClient.mMainCharacter.mItems;
            foreach (int posID in items.Keys)
            {
                // Only bag positions count, and stacks add their mZipNum, so two stacks of 5 give
                // 10.
                if (InterMsg.InterItemDef.IsPosInBag(posID))
                {
                    var item = (InterMsg.InterItem)items[posID];
                    if (item.mTypeID == typeid)
                    {
                        count += item.mZipNum;
                    }
                }
            }
        }
        return count;
    }

    //设置文字
    void SetLabels()
    {
        wine.descript.text = detail.descript;
        wine.name.text = detail.name;
        wine.exp.text = Global.GetTip("W_11659", detail.exp);
        wine.drinkButtonText.text = detail.btn_drink_text;
    }


    //设置图标
    void SetIcon(int mIconID)
    {
        SetICON(wine.itemIcon, mIconID.ToString(), 100103);
    }

    public void SetICON(UITexture texture, string IconID, int loadType)
    {
        string path = AssetsManager.data_GoodIconPath + IconID;
        SetICON(texture, loadType, path);
    }

    public void SetICON(UITexture texture, int loadType, string path)
    {
        UITextureParam texParam = new UITextureParam(texture.gameObject);
        texParam.texturePath = path;
        texParam.texture = texture;
        texParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(texParam, true);
    }

    //设置升级按钮节点
    private void SetCubeActive()
    {
        // The cube node is shown whenever the cube text is not null, including an empty string.
        bool flag = detail.btn_cube_text != null;
        wine.cube.SetActive(flag);
    }
    #endregion
}
