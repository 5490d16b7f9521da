/*
 * Holds a grid and an item template for a scroll view of achieve_amuletDB entries. InitShowInfo
 * walks the given list and reads each entry's level.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuanZhiItemScrollviewView : MonoBehaviour
{


    public UIGrid guanZhiItem_grid;
    public GameObject guanZhiItem;

    #region Component

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #endregion

    /// <summary>
    /// 当前部位
    /// </summary>
    /// <param name="talismanDBList">等级库</param>
    /// <param name="curShowLevel">当前部位</param>
    /// <param name="curLevel">当前玩家等级</param>
    public void InitShowInfo(List<achieve_amuletDB> talismanDBList = null,int curShowLevel = 1 ,int curLevel = 1)
    {
        // The list must not be null despite its default, because Count is read without a check.
        for (int i = 0; i < talismanDBList.Count; i++) {
            achieve_amuletDB talismanMessage = talismanDBList[i];
            int level = talismanMessage._level;
         }
    }

    #region Button
    public void PlaySound()
    {
        // Plays the shared open/close sound through Global.
        Global.OpenCloseSound();

    }
    #endregion
}
