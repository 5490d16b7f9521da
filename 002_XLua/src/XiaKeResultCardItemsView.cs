/*
 * Shows a batch of recruit results on a fixed list of card objects, each holding a
 * XiaKeResultCardItemView. A single result goes to the card at index 2, and a batch fills cards
 * from index 0 upward. Results beyond the number of cards are dropped. InitShowInfo only activates
 * cards, so ResetUI is needed first to clear cards left over from a larger earlier batch. Only the
 * hero-id overload repositions the grid.
 */
using System.Collections.Generic;
using hero;
using UnityEngine;

public class XiaKeResultCardItemsView : MonoBehaviour
{
    public Transform xiaKeResultCards_tf;
    public UIGrid xiaKeResultCardsGrid;

    public List<GameObject> xiaKeResultCards;

    #region 构造

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// Hides every card so that the next InitShowInfo shows only its own results.
    /// </summary>
    public void ResetUI()
    {
        for (int i = 0; i < xiaKeResultCards.Count; i++)
        {
            if (i < xiaKeResultCards.Count)
            {
                xiaKeResultCards[i].SetActive(false);
            }
        }
    }

    public void InitShowInfo(List<int> datas)
    {
        LoggerHelper.Debug("侠客系统==结果页面==1==" + datas.Count);
        // The single-result case needs at least three cards in the list. An empty list activates
        // nothing but still repositions the grid.
        if (datas.Count == 1)
        {
            xiaKeResultCards[2].SetActive(true);
            xiaKeResultCards[2].GetComponent<XiaKeResultCardItemView>().InitInfo(datas[0]);
        }
        else
        {
            for (int i = 0; i < datas.Count; i++)
            {
                // With, say, 12 results and 10 cards, only the first 10 results are shown.
                if (i < xiaKeResultCards.Count)
                {
                    xiaKeResultCards[i].SetActive(true);
                    xiaKeResultCards[i].GetComponent<XiaKeResultCardItemView>()
                        .InitInfo(datas[i]);
                }
            }
        }

        xiaKeResultCardsGrid.Reposition();
    }

    public void InitShowInfo(List<RecruitResultNode> datas)
    {
        LoggerHelper.Debug("侠客系统==结果页面==2==" + datas.Count);

        List<RecruitResultNode> xiakeList = new List<RecruitResultNode>();

        for (int i = 0; i < datas.Count; i++)
        {
            xiakeList.Add(datas[i]);
        }

        // Same slot rules as the hero-id overload, but each card is filled through the
        // recruit-node path, so its stars come from nParam.
        if (xiakeList.Count == 1)
        {
            // 一个结果
            xiaKeResultCards[2].SetActive(true);
            xiaKeResultCards[2].GetComponent<XiaKeResultCardItemView>().InitInfo(xiakeList[0]);
        }
        else
        {
            // 显示多个
            for (int i = 0; i < xiakeList.Count; i++)
            {
                if (i < xiaKeResultCards.Count)
                {
                    xiaKeResultCards[i].SetActive(true);
                    xiaKeResultCards[i].GetComponent<XiaKeResultCardItemView>().InitInfo(xiakeList[i]);
                }
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
