/*
 * Plays a short random-flash reveal for one received item, then shows that item's icon, count,
 * quality frame, effect and level. Init takes the item, the panel listing every candidate and the
 * parent that supplies icon textures. If there are candidates, a coroutine flashes random ones
 * every 0.1 seconds before ShowResult runs; otherwise ShowResult runs at once. While mCoroutine is
 * set the reveal is running and clicks are ignored, and disabling the object resets the slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DisItem;
using XLua;


[Hotfix]
[LuaCallCSharp]
[ReflectionUse]
public class GetItem : MonoBehaviour {

    public UISprite mQua;
    public UITexture mIcon;
    public AFFrameAnimation mEffect;
    public GameObject LevelObj;
    public UILabel LevelLabel;
    public GameObject NumObj;
    public UILabel NumLabel;
    public Texture2D wenhao;
    GetItemEffect mParent;
    DisItem.ItemInfo mInfo;
    DisplayPanel allInfo;
    private Coroutine mCoroutine;
    int animCount = 0;
    int valueout;
    /// <summary>
    /// Per-index pick counts for the current reveal, recreated each time PlayAnim starts.
    /// </summary>
    private Dictionary<int, int> hasRandom;

    void OnDisable()
    {
        ReSet();
    }

    public void Init(DisItem.ItemInfo minfo, DisplayPanel allinfo, GetItemEffect parent)
    {
        try
        {
            animCount = 0;
            mInfo = minfo;
            allInfo = allinfo;
            mParent = parent;
            if (allinfo.listAllItem.Count > 0)
            {
                // Resetting first stops a reveal still running on this slot before the new one
                // starts.
                ReSet();
                mCoroutine = StartCoroutine(PlayAnim());
            }else
            {
                ShowResult();
            }
        }
        catch
        {

        }
    }

    IEnumerator PlayAnim()
    {
        hasRandom = new Dictionary<int, int>();
        while (true)
        {

            var data = allInfo.listAllItem[GetRandom()];
            SetIcon(data.nItemId);
            yield return new WaitForSecondsRealtime(0.1f);
            animCount++;
            // The check follows the increment, so with 5 candidates six icons flash, about 0.6
            // seconds of unscaled time, before the result.
            if (animCount > allInfo.listAllItem.Count)
            {
                ShowResult();
                yield break;
            }
        }
    }

    /// <summary>
    /// Prefers indices not yet drawn; a repeated index is counted and accepted again only on its
    /// fourth draw, so the loop still ends once every index has been used.
    /// </summary>
    int GetRandom()
    {
        int random;
        while (true)
        {
            random = UnityEngine.Random.Range(0, allInfo.listAllItem.Count);
            if (!hasRandom.TryGetValue(random, out valueout))
            {
                hasRandom.Add(random, 1);
                return random;
            }
            else
            {
                hasRandom[random]++;
                if (hasRandom[random] > 3)
                {
                    return random;
                }
            }
        }
    }

    private void ShowResult()
    {
        try
        {
            // Stopping the reveal clears mCoroutine, which lets OnClick open the item tips
            // afterwards.
            StopCoroutine();
            InterMsg.InterItemDef def;
            SetIcon(mInfo.nItemId);
            SetNum(mInfo.nCount);
            if (InterClient.mItemDesp2.TryGetValue(mInfo.nItemId, out def))
            {
                SetQua(def._DB._quality);
                SetEffect(def._DB._quality);
                SetLevel(def);
            }
        }catch
        {

        }
    }

    void SetQua(int Quality)
    {
        try
        {
            mQua.spriteName = "wupink_" + Quality;
        }
        catch
        {
        }
    }
    void SetIcon(int id)
    {
        try
        {
            Texture2D tex;
            if (mParent.allicons.TryGetValue(id, out tex) && tex != null)
            {
                mIcon.mainTexture = tex;
            }
            else
            {
                mIcon.mainTexture = wenhao;
            }

            // While flashing, each candidate also shows its own count, and if entries share an id
            // the last one's count is shown; id 0 (reset) and the final item skip this because
            // ShowResult sets the final count.
            if (id != 0 && id != mInfo.nItemId)
            {
                for(int i = 0; i < allInfo.listAllItem.Count; i++)
                {
                    if (allInfo.listAllItem[i].nItemId == id)
                    {
                        SetNum(allInfo.listAllItem[i].nCount);
                        
                    }
                }
            }
        }
        catch
        {
        }
    }

    void SetEffect(int Quality)
    {
        try
        {
            // Qualities up to 2 hide the effect; higher ones play an animation whose name starts
            // with the quality number.
            if (Quality > 2)
            {
                GameObjectExpand.AFShow(mEffect.gameObject);
                mEffect.ChangeAnimation(Quality + "_0000", 0, 10, 0.072f);
            }
            else
            {
                GameObjectExpand.AFHide(mEffect.gameObject);
            }
        }
        catch
        {

        }
    }

    void SetLevel(InterMsg.InterItemDef def)
    {
        if (def == null)
        {
            return;
        }
        EquipUtil.SetEquipType(LevelObj, LevelLabel, def._DB._item_id);
    }

    void SetNum(int num)
    {
        try
        {
            NumLabel.text = num.ToString();
            // The count badge appears only for stacks above one, so a reset with 0 hides it.
            if (num > 1)
            {
                GameObjectExpand.AFShow(NumObj);
            }
            else
            {
                GameObjectExpand.AFHide(NumObj);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns the slot to an empty look and stops any reveal; SetLevel(null) returns without
    /// changing the level display.
    /// </summary>
    public void ReSet()
    {
        try
        {
            SetQua(0);
            SetIcon(0);
            SetEffect(0);
            SetLevel(null);
            SetNum(0);
            StopCoroutine();
        }
        catch
        {

        }
    }

    private void StopCoroutine()
    {
        if (mCoroutine != null)
        {
            StopCoroutine(mCoroutine);
            mCoroutine = null;
        }
    }

    private void OnClick()
    {
        try
        {           
            // Clicks during the reveal are ignored, so tips open only once the result is shown.
            if (mCoroutine == null)
            {
                var arg = new Dictionary<string, object>();
                arg.Add("typeid", mInfo.nItemId);
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", arg);
            }
        }
        catch
        {
        }
    }
}
