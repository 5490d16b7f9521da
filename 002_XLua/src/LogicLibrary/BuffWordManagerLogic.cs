/*
 * Shows buff words in up to six fixed screen slots. The constructor subscribes to two messages.
 * The Awake message supplies the shared BuffWordManagerData and hands it back the destroy and
 * remove callbacks. Each play message must come after Awake, because it instantiates
 * data.buffWordPrefab under data.prefabParent. A new word replaces a word of the same type in that
 * word's slot; otherwise it takes the lowest free slot from 0 to 5, and it is destroyed if all six
 * are taken. Positions come from posList by slot index, and removing a word does not shift the
 * others.
 */
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

namespace LogicLibrary
{
    public class BuffWordManagerLogic
    {
    	private BuffWordManagerData data;
    	private Dictionary<int, BuffWord> buffWordDic = new Dictionary<int, BuffWord>();
        /// <summary>
        /// Slot i is placed at posList[i]. Slots 0, 1 and 2 are the center, left and right
        /// positions at y -35, and slots 3, 4 and 5 repeat them at y 35.
        /// </summary>
        private List<Vector2> posList = new List<Vector2>()
        {
            new Vector2(0, -35), 
            new Vector2(-210, -35), 
            new Vector2(210, -35), 
            new Vector2(0, 35),
            new Vector2(-210, 35), 
            new Vector2(210, 35)
        };

        public BuffWordManagerLogic()
        {
            MsgDispatch.AddListener("BuffWordManagerData_Awake", Awake);
            MsgDispatch.AddListener((int)UIMsgID.BuffWordPlay, OnPlayBuffWord);
        }

        private void Awake(object param)
        {
            // Only the first data object is kept, but the callbacks are assigned to it on every
            // Awake.
            if(data == null)
            {
                data = (BuffWordManagerData)param;
            }
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicRemove = LogicRemove;
        }

        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("BuffWordManagerData_Awake", Awake);
            MsgDispatch.RemoveListener((int)UIMsgID.BuffWordPlay, OnPlayBuffWord);
        }

        private void LogicRemove(object param)
        {
            var buffWord = (BuffWord)param;
            RemoveInArray(buffWord);
            // Remaining words keep their slot indexes, so freeing slot 0 leaves a gap until a
            // later word takes it.
            RefreshPosition();
        }

        private void OnPlayBuffWord(object param)
        {
            var playParam = (BuffWordManagerData.PlayParam)param;
            var CFG = JsonDB.Get_buff_ui_effectDB(playParam.buffID);
            if (CFG == null)
            {
                return;
            }
    		var type = CFG._type;
    		var bgName = CFG._bg_name;
    		var fgName = CFG._fg_name;

    		var buffWord = GameObject.Instantiate(data.buffWordPrefab);
            buffWord.transform.parent = data.prefabParent;
            buffWord.transform.AFReset();
            buffWord.Begin(data, bgName, fgName, playParam.time, type);
            // A return of -1 means all six slots hold words of other types, so the new word is
            // destroyed right away.
            var index = AddInDic(buffWord);
            if (index == -1)
            {          
                GameObject.Destroy(buffWord.gameObject);
                return;
            }
            buffWord.SetIndex(index);
            RefreshPosition();
        }

        private void RemoveInArray(BuffWord buffWord)
        {
            var index = buffWord.GetIndex();
            if (buffWordDic.ContainsKey(index))
            {
                buffWordDic.Remove(index);
            }
            GameObject.Destroy(buffWord.gameObject);
        }

        private int AddInDic(BuffWord buffWord)
        {
            // Replacing in place keeps one word per type and lets the new word take the old one's
            // position.
            var sameTypeIndex = FindSameTypeBuff(buffWord.GetType());
            if (sameTypeIndex != -1)
            {
                var buff = buffWordDic[sameTypeIndex];
                buffWordDic.Remove(sameTypeIndex);
                GameObject.Destroy(buff.gameObject);
                buffWordDic.Add(sameTypeIndex, buffWord);
                return sameTypeIndex;
            }
            for (int i = 0; i < 6; i++)
            {
                if (!buffWordDic.ContainsKey(i))
                {
                    buffWordDic.Add(i, buffWord);
                    return i;
                }
            }
            return -1;
        }

        private int FindSameTypeBuff(string targetType)
        {
            for (int i = 0; i < 6; i++)
            {
                if (buffWordDic.ContainsKey(i) && buffWordDic[i].IsType(targetType))
                {
                    return i;
                }
            }
            return -1;
        }

        private void RefreshPosition()
        {
            for (int i = 0; i < 6; i++)
            {
                if (buffWordDic.ContainsKey(i))
                {
                    var pos = posList[i];		
                    buffWordDic[i].transform.AFSetXY(pos.x, pos.y);
                }
            }
        }

    }
}
