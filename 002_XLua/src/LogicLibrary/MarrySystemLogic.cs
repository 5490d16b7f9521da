/*
 * Turns marriage and ring server messages into MsgDispatch broadcasts, each under a key constant.
 * One handler first writes the mate role ID and marry state onto the main character, and another
 * also sends the panel's nWingId under a separate key. The class also builds and sends an
 * attention request, supplies a comparator that orders hall seeking entries, and maps a few item
 * IDs to soul type indices. Apart from the main-character fields, the handlers keep no state;
 * listeners read everything from the broadcast payloads.
 */
using System;
using InterMsg;
using AllaNor;
using System.IO;

namespace LogicLibrary
{
    public class MarrySystemLogic : ModelBase
    {
        public const string UPDATE_MARRIAGE_DATA = "MarrySystemLogic_UPDATE_MARRIAGE_DATA";
        public const string UPDATE_HALL_DATA = "MarrySystemLogic_UPDATE_HALL_DATA";
        public const string UPDATE_WEDDING_DATA = "MarrySystemLogic_UPDATE_WEDDING_DATA";
        public const string UPDATE_WEDDING_NOTIFY_DATA = "MarrySystemLogic_UPDATE_WEDDING_NOTIFY_DATA";
        public const string UPDATE_RELATION_DATA = "MarrySystemLogic_UPDATE_RELATION_DATA";
        public const string UPDATE_CONCERN_DATA = "MarrySystemLogic_UPDATE_CONCERN_DATA";
        public const string SET_MARRIAGE_STATUS = "MarrySystemLogic_SET_MARRIAGE_STATUS";
        public const string UPDATE_RING_DATA = "MarrySystemLogic_UPDATE_RING_DATA";
        public const string SET_RING_LEVEL_UP_STATUS = "MarrySystemLogic_SET_RING_LEVEL_UP_STATUS";
        public const string SET_EDIT_NOTICE_STATUS = "MarrySystemLogic_SET_EDIT_NOTICE_STATUS";
        public const string SET_PROPOSE_STATUS = "MarrySystemLogic_SET_PROPOSE_STATUS";
        public const string UPDATE_SCENE_MARRIAGE_NAME = "MarrySystemLogic_UPDATE_SCENE_MARRIAGE_NAME";
        public const string SET_RING_SOUL_STATUS = "MarrySystemLogic_SET_RING_SOUL_STATUS";
        public const string CLICK_RING_ITEM = "MarrySystemLogic_CLICK_RING_ITEM";
        public const string CLICK_WEDDING_BOOK_ITEM = "MarrySystemLogic_CLICK_WEDDING_BOOK_ITEM";
        
        public bool isPopWindow = true;

        public static int[] ringItemIDs =
            new int[] {2080, 2081, 2082};

        public void UpdateMarriageData(Stream cmd)
        {
            MarrySystem.S_C_MarriagePanel msg = Global.ProtoDeserialize<MarrySystem.S_C_MarriagePanel>(cmd);

            MsgDispatch.SendMsg(UPDATE_MARRIAGE_DATA, msg);
            // A second broadcast under a literal key carries only nWingId, so that key's listener
            // gets the ID without the whole panel message.
            MsgDispatch.SendMsg("MarrySelectRingPanelData_GetRing", msg.nWingId);
        }

        public void UpdateHallData(Stream cmd)
        {
            MarrySystem.S_C_MarriageSeekingPanel msg = Global.ProtoDeserialize<MarrySystem.S_C_MarriageSeekingPanel>(cmd);
            MsgDispatch.SendMsg(UPDATE_HALL_DATA, msg);
        }

        public void UpdateWeddingData(Stream cmd)
        {
            MarrySystem.S_C_BookWedding msg = Global.ProtoDeserialize<MarrySystem.S_C_BookWedding>(cmd);
            MsgDispatch.SendMsg(UPDATE_WEDDING_DATA, msg);
        }

        public void UpdateWeddingNotifyData(Stream cmd)
        {
            MarrySystem.S_C_WeddingCardPanel msg = Global.ProtoDeserialize<MarrySystem.S_C_WeddingCardPanel>(cmd);
            MsgDispatch.SendMsg(UPDATE_WEDDING_NOTIFY_DATA, msg);
        }

        public void UpdateRelationData(Stream cmd)
        {
            MarrySystem.S_C_Relationship_Panel msg = Global.ProtoDeserialize<MarrySystem.S_C_Relationship_Panel>(cmd);
            MsgDispatch.SendMsg(UPDATE_RELATION_DATA, msg);
        }

        public void OnConcernResult(Stream cmd)
        {
            MarrySystem.S_C_Attention_Somebody msg = Global.ProtoDeserialize<MarrySystem.S_C_Attention_Somebody>(cmd);
            MsgDispatch.SendMsg(UPDATE_CONCERN_DATA, msg);
        }

        public void UpdateSceneObjectMarriageStatus(Stream cmd)
        {
            MarrySystem.S_C_DisMateTitle msg = Global.ProtoDeserialize<MarrySystem.S_C_DisMateTitle>(cmd);
            MsgDispatch.SendMsg(UPDATE_SCENE_MARRIAGE_NAME, msg);
        }

        public void UpdateMainCharacterMarriageStatus(Stream cmd)
        {
            MarrySystem.S_C_MateRoleID msg = Global.ProtoDeserialize<MarrySystem.S_C_MateRoleID>(cmd);

            // Precondition: mMainCharacter must already exist, because its fields are written
            // directly.
            var mainCharacter = Global.mInterClient.mMainCharacter;

            // The mate role ID arrives as a string and is converted to long, with 0 passed as the
            // fallback argument. Both fields are set before SendMsg, so listeners read the new
            // state.
            mainCharacter.mMarryRoleID = msg.strMateRoleID.AFToInt64(0);
            mainCharacter.mMarryState = msg.nMarryState;

            MsgDispatch.SendMsg(SET_MARRIAGE_STATUS, msg);
        }

        public void UpdateMarryRingData(Stream stream)
        {
            MarriageRing.S_C_Ring_Panel msg = Global.ProtoDeserialize<MarriageRing.S_C_Ring_Panel>(stream);

            MsgDispatch.SendMsg(UPDATE_RING_DATA, msg);
        }

        public void OnRingLevelUpResult(Stream stream)
        {
            MarriageRing.S_C_Upgrade_Result msg = Global.ProtoDeserialize<MarriageRing.S_C_Upgrade_Result>(stream);
            MsgDispatch.SendMsg(SET_RING_LEVEL_UP_STATUS, msg);
        }

        public void OnRingSoulUpResult(Stream stream)
        {
            MarriageRing.S_C_Use_Soul_Item msg = Global.ProtoDeserialize<MarriageRing.S_C_Use_Soul_Item>(stream);
            MsgDispatch.SendMsg(SET_RING_SOUL_STATUS, msg);
        }

        public void OnEditNoticeResult(Stream cmd)
        {
            MarrySystem.S_C_MarrySeekingResult msg = Global.ProtoDeserialize<MarrySystem.S_C_MarrySeekingResult>(cmd);
            MsgDispatch.SendMsg(SET_EDIT_NOTICE_STATUS, msg);
        }

        public void OnProposeResult(Stream cmd)
        {
            MarrySystem.S_C_SendPropose msg = Global.ProtoDeserialize<MarrySystem.S_C_SendPropose>(cmd);
            MsgDispatch.SendMsg(SET_PROPOSE_STATUS, msg);
        }

        //请求关注某一个人
        public void C_S_Attention_Somebody(string strRollID)
        {
            // Only the target role ID is filled in, and no local state changes here.
            MarrySystem.C_S_Attention_Somebody msg = new MarrySystem.C_S_Attention_Somebody();
            msg.strTargetRoleId = strRollID;
            Global.SendLuaMsg("marrySystem", 109, msg);
        }

        /// <summary>
        /// Comparison for sorting in descending priority: online entries first, then higher
        /// nPayFlag, then larger nPostTime. Putting right before left in each CompareTo is what
        /// makes the order descending. For example, two online entries with pay flags 1 and 0 put
        /// the flag-1 entry first.
        /// </summary>
        public int SortHallFunc(MarrySystem.SeekingInfo left, MarrySystem.SeekingInfo right)
        {
            int cmp = right.sOnlineState.bOnline.CompareTo(left.sOnlineState.bOnline);

            if (cmp == 0)
            {
                cmp = right.nPayFlag.CompareTo(left.nPayFlag);

                if (cmp == 0)
                {
                    cmp = right.nPostTime.CompareTo(left.nPostTime);
                }
            }

            return cmp;
        }

        /// <summary>
        /// Maps 2084 to 0, 2085 to 1 and 2086 to 2. Any other ID also yields 0, so callers cannot
        /// tell an unlisted ID from the first type.
        /// </summary>
        public int ConvertItemID2SoulTypeID(int itemID)
        {
            int resultTypeID = 0;

            switch (itemID)
            {
                case 2084:
                    resultTypeID = 0;
                    break;
                case 2085:
                    resultTypeID = 1;
                    break;
                case 2086:
                    resultTypeID = 2;
                    break;
            }

            return resultTypeID;
        }
    }
}
