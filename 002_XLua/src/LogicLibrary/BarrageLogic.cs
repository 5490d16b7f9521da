/*
 * Turns server replies about notice editing into named dispatch messages, and sends notice or
 * barrage text to the server after adding color tags. It also shows incoming barrage messages as
 * pooled labels that slide across the barrage panel. Messages wait in a first-in-first-out queue,
 * and at most maxShowNum labels are on screen at once. When a label's tween finishes, the label is
 * recycled, its slot is freed and the next queued message is pulled, so the queue drains as space
 * opens. Hiding barrages or leaving the map empties both the queue and the on-screen set.
 */
using System;
using System.IO;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

namespace LogicLibrary
{
    public class BarrageLogic : ModelBase
    {
        public const string SET_EDIT_NOTICE_STATUS = "BarrageLogic_SET_EDIT_NOTICE_STATUS";
        public const string UPDATE_EDIT_NOTICE_TIME = "BarrageLogic_UPDATE_EDIT_NOTICE_TIME";

        private bool isShow = true;
        /// <summary>
        /// Cap on labels shown at once; CheckShowBarrage stops taking from the queue while
        /// showingList holds this many.
        /// </summary>
        private int maxShowNum = 10;
        /// <summary>
        /// Messages not yet shown, taken from index 0 so they appear in arrival order.
        /// </summary>
        private List<BarrageMsg> wait2ShowList = new List<BarrageMsg>();
        /// <summary>
        /// Transforms of labels now on screen; each entry is removed when its tween finishes or
        /// when everything is cleared.
        /// </summary>
        private List<Transform> showingList = new List<Transform>();

        public override void Init()
        {
            UIManager.GetInstance().ChangeSpecificLayer(Global.uiMsgReceive.barragePanel, UIManager.UILayerType.Foreground);

            // Must be paired with the RemoveListener in Dipsose so a disposed instance no longer
            // clears barrages on map leave.
            MsgDispatch.AddListener((int)UIMsgID.WorldLeaveMap, cNotifyMapLeave);
        }

        public override void Dipsose()
        {
            MsgDispatch.RemoveListener((int)UIMsgID.WorldLeaveMap, cNotifyMapLeave);
        }

        /// <summary>
        /// 公告编辑状态获取
        /// </summary>
        /// <param name="cmd"></param>
        public void OnEditNoticeResult(Stream cmd)
        {
            var request = Global.ProtoDeserialize<DanMu.S_C_SendDanMu>(cmd);
            MsgDispatch.SendMsg(SET_EDIT_NOTICE_STATUS, request);
        }

        /// <summary>
        /// 公告发布 获取冷却时间
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateEditNoticeTime(Stream cmd)
        {
            var request = Global.ProtoDeserialize<DanMu.S_C_OpenTextArea>(cmd);
            MsgDispatch.SendMsg(UPDATE_EDIT_NOTICE_TIME, request);
        }

        /// <summary>
        /// 发送弹幕
        /// </summary>
        /// <param name="content">发送内容</param>
        /// <param name="type">类型（1.公告 2.弹幕）</param>
        public void C_S_SendDanMu(string content, int type)
        {
            // Strips bracketed six-to-eight-character tags and "[-]" closers from the text, so
            // only the tags added below color it.
            content = new System.Text.RegularExpressions.Regex(@"(\[[0-f]{6,8}\]|\[-\])").Replace(content, "");
            // Type 1 always gets one fixed color; type 2 gets a random entry from config row 1's
            // _color_random; any other type is sent uncolored.
            if (type == 1)
                content = "[f2edd4]" + content + "[-]";
            else if (type == 2)
            {
                var conf = JsonDB.Get_danmuDB(1);
                if (conf != null)
                    content = "[" + conf._color_random[UnityEngine.Random.Range(0, conf._color_random.Length)] + "]" + content + "[-]";
            }

            DanMu.C_S_SendDanMu request = new DanMu.C_S_SendDanMu();
            request.strLable = content;
            request.nDanMuType = type;
            Global.SendLuaMsg("DanMu", (int)MessageDefine.ID.DanMu_cSendMsg, request);
        }

        public void SetBarrageStatus(bool isShow)
        {
            // While off, UpdateBarrageData drops new messages, and switching off also removes what
            // is queued or shown.
            this.isShow = isShow;
            if (!isShow)
                ClearAllBarrage();
        }

        public void UpdateBarrageData(int barrageType, string content)
        {
            if (isShow)
            {
                BarrageMsg msg = new BarrageMsg();
                msg.type = barrageType;
                msg.content = content;
                wait2ShowList.Add(msg);
                CheckShowBarrage();
            }
        }

        /// <summary>
        /// Shows at most one message per call; it runs on each new message and again whenever a
        /// tween finishes, which keeps the on-screen count topped up to the cap.
        /// </summary>
        private void CheckShowBarrage()
        {
            if (wait2ShowList.Count == 0) return;
            if (showingList.Count >= maxShowNum) return;

            var msg = wait2ShowList[0];
            // The message leaves the queue before the pool is asked for an item, so a null spawn
            // discards this message.
            wait2ShowList.RemoveAt(0);

            var item = PoolManager.Instance().Spawn("BarragePool", null);
            if (item == null) return;
            item.name = "Barrage";
            item.transform.SetParent(Global.uiMsgReceive.barragePanel.transform);
            UILabel label = item.GetComponent<UILabel>();
            // Pooled labels come back with whatever style they last had, so the outline, color and
            // depth are reset before reuse.
            ResetItemData(label);
            label.text = msg.content;
            // Half the screen width plus half the label width places the label just past the right
            // edge. For example, width 1280 with a 200-wide label gives 740, and startPos is -740
            // on the left.
            var endPosX = Screen.width / 2f + label.width / 2f;
            // The random Y keeps the whole label inside the screen height. For example, height 720
            // with a 40-high label gives a range from -340 to 340.
            var endPosY = UnityEngine.Random.Range((-Screen.height + label.height) / 2f, (Screen.height - label.height) / 2f);
            Vector3 endPos = new Vector3(endPosX, endPosY, 0);
            Vector3 startPos = new Vector3(-endPosX, endPosY, 0);
            // The item starts at endPos on the right and is tweened toward startPos on the left,
            // so SetItemData's endPos parameter receives startPos.
            item.transform.localPosition = endPos;
            item.transform.localScale = UnityEngine.Vector3.one;
            // Default duration range of 4 to 10 seconds, used when the config row is missing.
            float durationMin = 4f;
            float durationMax = 10f;

            var conf = JsonDB.Get_danmuDB((int)DanMuType.Barrage);
            if (conf != null)
            {
                // Type 0 takes font size and duration range from _key and entry 0; every other
                // type takes them from _value and entry 1.
                label.fontSize = msg.type == 0 ? conf._font_size._key : conf._font_size._value;
                if (msg.type == 0)
                {
                    durationMin = conf._duration_range[0]._key;
                    durationMax = conf._duration_range[0]._value;
                }
                else
                {
                    durationMin = conf._duration_range[1]._key;
                    durationMax = conf._duration_range[1]._value;
                }
            }

            SetItemData(item, UnityEngine.Random.Range(durationMin, durationMax), startPos);
            showingList.Add(item.transform);

            GameObjectExpand.AFHideShow(item);
        }

        private void ResetItemData(UILabel label)
        {
            label.enabled = true;
            label.effectStyle = UILabel.Effect.Outline;
            label.effectColor = Color.black;
            label.effectDistance = Vector2.one;
            label.color = Color.white;
            label.depth = 300;
        }

        private void SetItemData(GameObject item, float duration, Vector3 endPos)
        {
            var tweenPos = TweenPosition.Begin(item, duration, endPos);
            // The finish callback is what frees the slot and shows the next queued message;
            // without it the queue would stall once the cap was reached.
            tweenPos.AddOnFinished(() =>
            {
                PoolManager.Instance().Recycle("BarragePool", item);
                showingList.Remove(item.transform);
                CheckShowBarrage();
            });
        }

        private void ClearAllBarrage()
        {
            // Recycles every shown item before both lists are emptied.
            for (int i = 0; i < showingList.Count; ++i)
            {
                PoolManager.Instance().Recycle("BarragePool", showingList[i].gameObject);
            }
            showingList.Clear();
            wait2ShowList.Clear();
        }

        private void cNotifyMapLeave(object param)
        {
            ClearAllBarrage();
        }

        private class BarrageMsg
        {
            public int type;
            public string content;
        }
    }
}
