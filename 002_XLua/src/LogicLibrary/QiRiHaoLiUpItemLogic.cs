/*
 * Runs one reward row of the QiRiHaoLi panel: every instance listens for the same four dispatcher
 * messages and acts only when the message's QiRiHaoLiUpItemData is the one it claimed in Awake.
 * Awake must run before Init, which fills the row from a seven_days_rewardDB record, loads the
 * icon, builds reward items and sets the button state. FreshButton and SetYiLingQu update the
 * button later, and clicks are forwarded to the owning QiRiHaoLiLogic. OnDestroy for the claimed
 * data removes the listeners and releases the icon texture.
 */
namespace LogicLibrary
{
    using System;
    using UnityEngine;
    using XLua;

    [Hotfix]
    public class QiRiHaoLiUpItemLogic
    {
        public QiRiHaoLiUpItemData data;
        private QiRiHaoLiLogic panelLogic;
        public seven_days_rewardDB dic;

        public QiRiHaoLiUpItemLogic()
        {
            AllaNor.MsgDispatch.AddListener("QiRiHaoLiUpItemData_Awake", new Action<object>(this.Awake));
            AllaNor.MsgDispatch.AddListener("QiRiHaoLiUpItemData_Start", new Action<object>(this.Start));
            AllaNor.MsgDispatch.AddListener("QiRiHaoLiUpItemData_OnDestroy", new Action<object>(this.OnDestroy));
            AllaNor.MsgDispatch.AddListener("QiRiHaoLiUpItemData_OnItemClick", new Action<object>(this.LogicOnItemClick));
        }

        /// <summary>
        /// The first Awake message received claims its data; later Awake messages, sent for other
        /// rows, leave it unchanged.
        /// </summary>
        private void Awake(object param)
        {
            if (this.data == null)
            {
                this.data = (QiRiHaoLiUpItemData) param;
            }
        }

        private void Start(object param)
        {
            if (this.data != ((QiRiHaoLiUpItemData) param))
            {
                return;
            }
        }

        private void OnClickGetBtn(object param)
        {
            // GetDay falls back to 0 while dic is unset, so a click before Init sends day "0".
            Global.mInterClient.LuaMsg("qrhl", 0x65, this.GetDay().ToString());
        }

        private void OnDestroy(object param)
        {
            // Each row receives every row's OnDestroy, so it only unregisters when its own data is
            // destroyed. A new Action over the same method and target compares equal, so
            // RemoveListener can find the registered delegate.
            if (this.data == ((QiRiHaoLiUpItemData) param))
            {
                AllaNor.MsgDispatch.RemoveListener("QiRiHaoLiUpItemData_Awake", new Action<object>(this.Awake));
                AllaNor.MsgDispatch.RemoveListener("QiRiHaoLiUpItemData_Start", new Action<object>(this.Start));
                AllaNor.MsgDispatch.RemoveListener("QiRiHaoLiUpItemData_OnDestroy", new Action<object>(this.OnDestroy));
                AllaNor.MsgDispatch.RemoveListener("QiRiHaoLiUpItemData_OnItemClick", new Action<object>(this.LogicOnItemClick));
                UITextureManager.Instance.ClearTexture(this.data.icon);
            }
        }

        /// <summary>
        /// Needs this.data set by Awake first, since it writes data.day and the labels directly.
        /// </summary>
        public void Init(seven_days_rewardDB dic, QiRiHaoLiLogic panelLogic, int state)
        {
            this.dic = dic;
            this.data.day = dic._day;
            this.panelLogic = panelLogic;
            // Loads the icon only when the texture is still empty, so a second Init on the same
            // row reuses the loaded texture.
            if (this.data.icon.mainTexture == null)
            {
                UITextureParam param = new UITextureParam(this.data.icon.gameObject);
                param.texturePath = AssetsManager.data_CommonTexPath + dic._small_icon;
                param.texture = this.data.icon;
                UITextureManager.Instance.LoadTexture(param, true);
            }
            this.data.labelUp.text = dic._up_text;
            this.data.labelDown.text = dic._down_text;
            this.CreatItems(this.GetReward());
            this.FreshButton(state);
        }

        /// <summary>
        /// State 1 shows an active get button with a red point, state 2 swaps it for objYiLingQu,
        /// and any other value shows a greyed get button with no red point.
        /// </summary>
        public void FreshButton(int state)
        {
            switch (state)
            {
                case 1:
                    this.data.objYiLingQu.AFHide();
                    Global.SetGreyRecursively(this.data.get_go, false);
                    this.data.get_go.AFShow();
                    this.data.redPoint_go.AFShow();
                    break;

                case 2:
                    this.data.get_go.AFHide();
                    this.data.objYiLingQu.AFShow();
                    this.data.redPoint_go.AFHide();
                    break;

                default:
                    this.data.objYiLingQu.AFHide();
                    Global.SetGreyRecursively(this.data.get_go, true);
                    this.data.get_go.AFShow();
                    this.data.redPoint_go.AFHide();
                    break;
            }
        }

        /// <summary>
        /// The reward holds '|'-separated entries of "typeId;count[;job]". For "1001;5|2002;1;3"
        /// with a character whose job is 2, item 1001 x5 is built and 2002 is skipped.
        /// </summary>
        private void CreatItems(string reward)
        {
            string[] parts;
            string[] items = reward.Split(new char[] { '|' });
            // Job is declared outside the loop and reset for each entry. An entry with no job field
            // is shown for every job.
            int job = 0;
            int count = 0;
            for (int i = 0; i < items.Length; i++)
            {
                // A malformed entry only skips itself: "1001" or an empty piece from a trailing
                // '|' throws on parts[1] and the catch moves to the next entry.
                try
                {
                    parts = items[i].Split(new char[] { ';' });
                    job = 0;
                    if (parts.Length > 2)
                    {
                        job = AFUtil.ParseInt(parts[2], 0);
                    }
                    if ((job != 0) && (job != Global.mInterClient.mMainCharacter.mJob))
                    {
                        continue;
                    }
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = this.data.item_tf;
                    param.mLocalScale = Vector3.one;
                    param.mTypeID = AFUtil.ParseInt(parts[0], 0);
                    param.mZipNum = AFUtil.ParseInt(parts[1], 0);
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                    count++;
                }
                catch
                {
                }
            }
            // Lays out item_tf's children once, after every entry has been sent for building.
            this.data.item_tf.GetComponent<UIGrid>().Reposition();
        }

        public string GetReward()
        {
            return this.dic._t_reward;
        }

        public int GetDay()
        {
            if (this.dic == null)
            {
                return 0;
            }
            return this.dic._day;
        }

        public void SetSelect(bool selected)
        {
            // The background sprite name is the only visual change for selection.
            this.data.bgsize.spriteName = !selected ? "img_15tdld1" : "img_15tdld2";
        }

        public void SetYiLingQu(bool isShow)
        {
            this.data.objYiLingQu.SetActive(isShow);
        }

        private void LogicOnItemClick(object param)
        {
            // Like the other handlers, it ignores clicks that belong to another row's data, and it
            // needs Init to have set panelLogic.
            if (this.data == ((QiRiHaoLiUpItemData) param))
            {
                this.panelLogic.OnItemClick(this);
            }
        }
    }
}
