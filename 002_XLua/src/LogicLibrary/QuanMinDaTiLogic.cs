/*
 * Forwards quiz network payloads to local listeners. Each public method deserializes a protobuf
 * message of one specific type from the given stream, logs the call, and broadcasts the result on
 * AllaNor.MsgDispatch under the matching constant. No state is kept between calls. Subscribers
 * must listen on the same constant strings and cast the payload back to the type that was sent.
 */
using ProtoBuf;
using UnityEngine;
using ObnoRio;
using InterMsg;
using UnityEngine.SceneManagement;
using DataLibrary;
using UnityEngine.UI;
using XLua;

using System.IO;
using AnswerQuestion;

namespace LogicLibrary
{
    public class QuanMinDaTiLogic : ModelBase
    {
        /// <summary>
        /// Each constant's value equals its name, so senders and listeners match on the exact
        /// string.
        /// </summary>
        public const string QuanMinDaTiData_ShowLeftQuestion = "QuanMinDaTiData_ShowLeftQuestion";
        public const string QuanMinDaTiData_UpdateQuestionResult = "QuanMinDaTiData_UpdateQuestionResult";
        public const string QuanMinDaTiData_UpdateQuestionAnswer = "QuanMinDaTiData_UpdateQuestionAnswer";
        public const string QuanMinDaTiData_UpdateGift = "QuanMinDaTiData_UpdateGift";
        public const string QuanMinDaTiData_UpdateRightNum = "QuanMinDaTiData_UpdateRightNum";
        public const string QuanMinDaTiData_UpdateAwardInfo = "QuanMinDaTiData_UpdateAwardInfo";
        public const string QuanMinDaTiData_UpdateChoose = "QuanMinDaTiData_UpdateChoose";
        public const string QuanMinDaTiData_UpdateRank = "QuanMinDaTiData_UpdateRank";
        public const string QuanMinDaTiData_SelectAnswerItem = "QuanMinDaTiData_SelectAnswerItem";


        public void ShowLeftQuestion(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(ShowLeftQuestion)");
            // The decoded LeftDisplay object itself is the message payload.
            LeftDisplay leftDis = Global.ProtoDeserialize<LeftDisplay>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_ShowLeftQuestion, leftDis);
        }

        public void UpdateQuestionResult(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateQuestionResult)");
            DisResult result = Global.ProtoDeserialize<DisResult>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateQuestionResult, result);
        }

        public void UpdateQuestionAnswer(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateQuestionAnswer)");
            DisRight disRight = Global.ProtoDeserialize<DisRight>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateQuestionAnswer, disRight);
            
        }

        public void UpdateGift(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateGift)");
            GiftInfo giftInfo = Global.ProtoDeserialize<GiftInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateGift, giftInfo);
        }

        public void UpdateRightNum(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateRightNum)");
            RightNum rightNum = Global.ProtoDeserialize<RightNum>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateRightNum, rightNum);
           
        }

        public void UpdateAwardInfo(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateAwardInfo)");
            // Despite the variable name, this holds an AwardInfo, and that is the type listeners
            // receive.
            AwardInfo rightNum = Global.ProtoDeserialize<AwardInfo>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateAwardInfo, rightNum);
            
        }

        public void UpdateChoose(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateChoose)");
            // Deserializes the message and broadcasts it under QuanMinDaTiData_UpdateChoose.
            dischoose  choose= Global.ProtoDeserialize<dischoose>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateChoose, choose);
        }

        public void UpdateRank(System.IO.Stream stream)
        {
            LoggerHelper.Debug("每日答题==(UpdateRank)");
            // Decodes the same dischoose type as UpdateChoose; only the broadcast message name
            // differs, so rank listeners receive a dischoose.
            dischoose  rank= Global.ProtoDeserialize<dischoose>(stream);
            AllaNor.MsgDispatch.SendMsg(QuanMinDaTiData_UpdateRank, rank);
        }
    }
}
