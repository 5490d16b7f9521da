using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the ranking window. The view sends "Ranking_" messages with itself, or a
    /// "this"/"param" dictionary, as the payload; its rows (RankData) report clicks to the view.
    /// </summary>
    internal class RankingLogic
    {
        private RankingData DataClass;

        public RankingLogic()
        {
            MsgDispatch.AddListener("Ranking_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("Ranking_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("Ranking_ZL_Click", new Action<object>(ZL_Click));
            MsgDispatch.AddListener("Ranking_Select", new Action<object>(Select));
            MsgDispatch.AddListener("Ranking_RankingName_Click", new Action<object>(RankingName_Click));
            MsgDispatch.AddListener("Ranking_PlaySound", new Action<object>(PlaySound));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (RankingData)param;
                // The player menu opens from a row's name and the loading mark from a request.
                this.DataClass.OperatePanel.AFHide();
                this.DataClass.DUQUZHONG.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (RankingData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("Ranking_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("Ranking_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("Ranking_ZL_Click", new Action<object>(ZL_Click));
            MsgDispatch.RemoveListener("Ranking_Select", new Action<object>(Select));
            MsgDispatch.RemoveListener("Ranking_RankingName_Click", new Action<object>(RankingName_Click));
            MsgDispatch.RemoveListener("Ranking_PlaySound", new Action<object>(PlaySound));
        }

        /// <summary>
        /// Asks for the first page of the ZLRANK chart and shows the loading mark until it comes.
        /// </summary>
        private void ZL_Click(object param)
        {
            if (this.DataClass != (RankingData)param)
            {
                return;
            }
            this.DataClass.DUQUZHONG.AFShow();
            Global.mInterClient.GetChartInfo(RankingData.ZLRANK, 0);
        }

        /// <summary>
        /// Selects the clicked row and unselects every other row of the grid.
        /// </summary>
        private void Select(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (RankingData)dic["this"])
            {
                return;
            }
            GameObject go = (GameObject)dic["param"];
            foreach (Transform child in this.DataClass.grid.transform)
            {
                RankData row = child.GetComponent<RankData>();
                if (row == null)
                {
                    continue;
                }
                if (child.gameObject == go)
                {
                    row.Select();
                }
                else
                {
                    row.UnSelect();
                }
            }
        }

        /// <summary>
        /// Keeps the clicked player's name for the menu's buttons and opens the menu.
        /// </summary>
        private void RankingName_Click(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (RankingData)dic["this"])
            {
                return;
            }
            this.DataClass.rankingName = ((Getnameandpos)dic["param"]).name;
            this.DataClass.OperatePanel.AFShow();
        }

        private void PlaySound(object param)
        {
            if (this.DataClass != (RankingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }
    }
}
