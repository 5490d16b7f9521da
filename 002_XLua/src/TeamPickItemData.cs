/*
 * One row of the team pickup panel. It shows an item icon and its quality-coloured name, and runs
 * a countdown bar. When the bar's time runs out, the row automatically sends the pick choice. The
 * dice and close buttons send the same pick or give-up message right away, keyed by the item's
 * sItemKey.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeamPickItemData : MonoBehaviour
{
    public UILabel name_lbl;
    public TweenScale bar_tweenScale;
    public Transform itemParent_tf;

    private TeamPickUp.sPickItemInfo mInfo;

    public void SetItem(TeamPickUp.sPickItemInfo itemInfo)
    {
        mInfo = itemInfo;

        // With null info, no icon, name or timer is set up.
        if (mInfo != null)
        {
            MakeItem();

            if (Global.mInterClient != null)
            {
                itemdefDB item = JsonDB.Get_itemdefDB(mInfo.sItemID);

                if (item != null)
                {
                    name_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(item._quality), item._name);

                    // The bar is reset to full scale before the tween runs. The tween lasts
                    // sPickTime seconds, so a value of 10 shrinks the bar over 10 seconds.
                    bar_tweenScale.transform.localScale = Vector3.one;
                    bar_tweenScale.duration = mInfo.sPickTime;
                    bar_tweenScale.enabled = true;

                    // The timer starts only while the row is active in the hierarchy, because
                    // Unity cannot start a coroutine on an inactive object. Without it, no
                    // automatic pick is sent.
                    if (bar_tweenScale.gameObject.activeInHierarchy)
                        StartCoroutine(AudoPick(bar_tweenScale.duration));
                }
            }
        }
    }

    /// <summary>
    /// Waits the same duration as the bar tween, then sends a pick. Nothing here stops this after a
    /// manual choice, so that pick is sent as well.
    /// </summary>
    IEnumerator AudoPick(float time)
    {
        yield return new WaitForSeconds(time);
        Pick();
    }    

    public void ClickCloseBtn()
    {
        GiveUp();
    }

    public void ClickDiceBtn()
    {
        Pick();
    }

    /// <summary>
    /// Pick and GiveUp build the same message and differ only in cType: 1 here, 2 in GiveUp.
    /// </summary>
    void Pick()
    {
        if (mInfo != null)
        {
            TeamPickUp.cItemOperation msg = new TeamPickUp.cItemOperation();
            msg.cType = 1;
            msg.cKey = mInfo.sItemKey;
            Global.SendLuaMsg("teampick", 100, msg);
        }
    }

    void GiveUp()
    {
        if (mInfo != null)
        {
            TeamPickUp.cItemOperation msg = new TeamPickUp.cItemOperation();
            msg.cType = 2;
            msg.cKey = mInfo.sItemKey;
            Global.SendLuaMsg("teampick", 100, msg);
        }
    }

    void MakeItem()
    {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mTypeID = mInfo.sItemID;
        itemParam.mParent = itemParent_tf.transform;

        // An existing first child is reused by recreating its PubItemView with the new item. If
        // that child has no PubItemView, no icon is built. Only an empty parent creates a new
        // item.
        if (itemParent_tf.childCount > 0)
        {
            Transform child = itemParent_tf.GetChild(0);
            if (child != null)
            {
                PubItemView itemView = child.GetComponent<PubItemView>();
                if (itemView != null)
                    itemView.Create(itemParam);
            }
        }
        else
            Global.uiMsgReceive.CreatPubItem(itemParam);
    }

}
