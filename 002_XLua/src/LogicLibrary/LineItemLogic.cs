/*
 * Backs one map-line entry: Awake binds its data object and callbacks once, InitData shows the
 * line label and colours the state sprite by player count, and a click asks Global.mInterClient to
 * switch to the stored line.
 */
namespace LogicLibrary
{
    using System.Collections.Generic;
    using UnityEngine;

    using AllaNor;

    class LineItemLogic
    {
        LineItemData m_lineItemData;

        private int m_Line;
        public LineItemLogic()
        {
            MsgDispatch.AddListener("LineItemLogic_Awake", Awake);
        }

        private void Awake(object param)
        {
            if (m_lineItemData == null)
            {
                m_lineItemData = (LineItemData)param;
                m_lineItemData.LogicOnDestroy = Destroy;
                m_lineItemData.LogicInitData = InitData;
                m_lineItemData.LogicOnClick = OnClick;
            }
        }

        // 销毁
        private void Destroy(object param)
        {
            MsgDispatch.RemoveListener("LineItemLogic_Awake", Awake);
        }
        private void InitData(object param)
        {
            Dictionary<string, object> data = (Dictionary<string, object>)param;
            m_Line = 0;
            int people = 0;
            if (data.ContainsKey("line")) { m_Line = (int)data["line"]; }
            if (data.ContainsKey("people")) { people = (int)data["people"]; }
            var str = "";
            // Load bands: below 30 gives img_lu, 30 to 79 gives img_huang, 80 and up gives
            // img_hong; for example 50 people yields img_huang.
            if (people < 30)
            {
                str = "img_lu";
            }
            else if (people < 80)
            {
                str = "img_huang";
            }
            else
            {
                str = "img_hong";
            }
            // For Vietnam the tip text goes before the line number; elsewhere it goes after it.
            if (Global.IsVietnam())
                m_lineItemData.m_lineAndStateLab.text = Global.GetTip("L_I_L_10795") + m_Line.ToString();
            else
                m_lineItemData.m_lineAndStateLab.text = m_Line.ToString() + Global.GetTip("L_I_L_10795");

            if (m_lineItemData.StateSprite != null)
            {
                m_lineItemData.StateSprite.spriteName=str;
            }
        }

        private void OnClick(object param)
        {
            // The change request is sent only when the state sprite exists.
            if (m_lineItemData.StateSprite != null)
            {
                Global.mInterClient.ReqChangeMapLine(m_Line);
            }
        }
    }
}
