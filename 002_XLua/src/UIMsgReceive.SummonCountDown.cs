/*
 * Runs as a coroutine that waits one frame, then counts every positive entry of the summon view
 * data's countdown table down by one each second. It ends once no entry is above zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DataLibrary;
using System.Linq;
using XLua;

public partial class UIMsgReceive : MonoBehaviour
{
    /// <summary>
    /// 刷新主城召唤宝库倒计时
    /// </summary>
    IEnumerator UpdateSummonCountDown()
    {
        yield return 1;

        SummonPanelViewData data = ModelManager.Instance.Get<SummonPanelViewData>();
        while (true)
        {
            int num = 0;
            // The keys are copied first, so values can be written through the indexer inside the
            // loop without disturbing an enumerator.
            List<int> timeList = data.summonCountTimeDic.Keys.ToList<int>();
            for (int i = 0; i < timeList.Count; i++)
            {
                if (data.summonCountTimeDic[timeList[i]] > 0)
                {
                    data.summonCountTimeDic[timeList[i]]--;
                    num += 1;
                }
            }
            if (num == 0)
            {
                yield break; //迭代结束
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;
        }
    }
}
