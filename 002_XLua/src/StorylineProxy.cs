/*
 * Connects the storyline copy and meal features to the server. The static Request methods fill
 * request objects and send them through Global.SendLuaMsg with a module name and a code.
 * CommonLuaMsg is registered on dispatcher message 219 while the proxy is alive. It picks each
 * reply by window id and talk id, deserializes the stream into the matching response type and
 * passes it to a Receive method. Most Receive methods send the result again on the local
 * MsgDispatch under StorylineMsg keys, while the meal reply goes straight to StorylineManager.
 * RegisterProxy must run before any reply can be handled, and DisposeProxy removes the same
 * listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AllaNor;

public class StorylineProxy : BaseProxy
{
    public override void RegisterProxy()
    {
        // The same id and handler are passed to RemoveListener in DisposeProxy, so both must
        // change together.
        MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    public override void DisposeProxy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    /// <summary>
    /// 监听协议回复
    /// </summary>
    private void CommonLuaMsg(object msg)
	{
		// The message must be a dictionary holding windowid, talkid and msg. A missing key or a
		// value of another type throws here, outside the try block, so the logging handler below
		// does not catch it.
		var cur = (Dictionary<object, object>)msg;
		var windowid = (int)cur["windowid"];
		var talkid = (int)cur["talkid"];
		var stream = (Stream)cur["msg"];
		// A null stream is dropped without a log. Window and talk ids that the switches do not
		// list are dropped the same way.
		if (stream != null)
		{
		    try
		    {
		        switch (windowid)
		        {
		            case 2009: //2009 misc
		            {
		                switch (talkid)
		                {
		                    case 10: //领取超级体力
		                    {
		                        var info = Global.ProtoDeserialize<Misc.Msg_S_C_Send_Meal>(stream);
		                        ReceiveGetMeal(info);
		                        break;
		                    }
		                }
		            }
		                break;
		            case 2022: //2022 copy_checkpoint
		            {
		                switch (talkid)
		                {
		                    case 1: //副本情况
		                    {
		                        var info = Global.ProtoDeserialize<copy_checkpoint.S_C_Chapter_Info>(stream);
		                        ReceiveChapterInfo(info);
                            }
		                        break;
		                    case 2: //重置次数
		                    {
		                        var info = Global.ProtoDeserialize<copy_checkpoint.S_C_Buy_Challenge_Num_Res>(stream);
		                        ReceiveBuyChallengeTimes(info);
                            }
		                        break;
		                    case 3: //扫荡
		                    {
		                        var info = Global.ProtoDeserialize<copy_checkpoint.S_C_Sweep_Res>(stream);
		                        ReceiveSweepChapter(info);
                            }
		                        break;
		                    case 4: //领取奖励
		                    {
		                        var info = Global.ProtoDeserialize<copy_checkpoint.S_C_Get_Star_Award_Res>(stream);
		                        ReceiveGetChapterReward(info);
                            }
		                        break;
		                    default: break;
		                }
		            }
		                break;
		        }
            }
            catch (Exception e)
            {
                // Only the exception message is logged and the reply is discarded, so a bad packet
                // does not reach any Receive method.
                LoggerHelper.Error(e.Message);
            }
        }
	}

    /// <summary>
    /// 请求体力副本列表
    /// </summary>
    /// <param name="chapter"></param>
    public static void RequestChapterInfo(int chapter = 0)
    {
        // The requested chapter is stored on the StorylineManager found by its type name. If the
        // registered object is another type, the cast yields null and the next line throws.
        var manger = UIMsgReceive.instance.allManagers[typeof(StorylineManager).ToString()] as StorylineManager;
        manger.SetReqChapter(chapter);
        var msg = new copy_checkpoint.C_S_Get_Chapter_Info();
        // 0 默认主线章节
        msg.chapter = chapter < 0 ? 0 : chapter;
        // The chapter is clamped to at least 0 before sending, and 0 means the main chapter.
        Global.SendLuaMsg("copy_checkpoint", 100, msg);
    }

    /// <summary>
    /// 接收体力副本列表(1)
    /// </summary>
    /// <param name="msg"></param>
    private void ReceiveChapterInfo(copy_checkpoint.S_C_Chapter_Info msg)
    {
        // This broadcast passes true, while every other Receive method here passes false. What
        // that flag does is decided inside MsgDispatch.
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE, msg, true);
    }

    /// <summary>
    /// 接受扫荡结果(3)
    /// </summary>
    /// <param name="msg"></param>
    private void ReceiveSweepChapter(copy_checkpoint.S_C_Sweep_Res msg)
    {
        // The sweep reply's param is wrapped in a reset-count response and broadcast on the same
        // key that ReceiveBuyChallengeTimes uses, so listeners of that key refresh after a sweep
        // as well. Only param is copied, and all other fields keep their defaults.
        copy_checkpoint.S_C_Buy_Challenge_Num_Res response = new copy_checkpoint.S_C_Buy_Challenge_Num_Res();
        response.param = msg.param;

        // 重置次数
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES, response, false);
        //扫荡结果
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_SWEEP_RESULT, msg.list, false);
    }

    /// <summary>
    /// 接收章节奖励领取结果(4)
    /// </summary>
    /// <param name="msg"></param>
    private void ReceiveGetChapterReward(copy_checkpoint.S_C_Get_Star_Award_Res msg)
    {
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE, msg, false);
    }

    /// <summary>
    /// 请求领取体力（10）
    /// </summary>
    public static void RequestGetMeal()
    {
        // 发送空字符串代表不用填写msg_body
        Global.SendLuaMsg("misc", 107, "");
    }
    /// <summary>
    /// 接收领取体力结果（10）
    /// </summary>
    private void ReceiveGetMeal(Misc.Msg_S_C_Send_Meal msg)
    {
        // Unlike the copy replies, the meal result goes to a static StorylineManager method and
        // not through MsgDispatch.
        StorylineManager.OnGetMeal(msg);
    }

    /// <summary>
    /// 重置次数(2)
    /// </summary>
    /// <param name="msg"></param>
    private void ReceiveBuyChallengeTimes(copy_checkpoint.S_C_Buy_Challenge_Num_Res msg)
    {
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES, msg, false);
    }

    /// <summary>
    /// 请求挑战(1)
    /// </summary>
    public static void RequestChallenge(int sectionIndex)
    {
        // Copy ids must be positive. Zero or a negative id is logged and no request is sent.
        if (sectionIndex <= 0)
        {
            LoggerHelper.Error("关卡ID必须大于0");
            return;
        }
        var cmsg = new copy_checkpoint.C_S_Challenge();
        cmsg.copyId = sectionIndex;
        Global.SendLuaMsg("copy_checkpoint", 101, cmsg);
    }

    /// <summary>
    /// 领取章节奖励(4)
    /// </summary>
    public static void RequestGetChapterRewards(int chapter, int index)
    {
        var msg = new copy_checkpoint.C_S_Get_Star_Award();

        // Chapter and index are sent as given, without range checks.
        msg.chapter = chapter;
        msg.index = index;
        Global.SendLuaMsg("copy_checkpoint", 104, msg);
    }

    /// <summary>
    /// 重置次数(2)
    /// </summary>
    public static void RequestBuyChallengeTimes()
    {
        var smsg = new copy_checkpoint.C_S_Buy_Challenge_Num();
        // The request carries no fields, and the reply is handled by ReceiveBuyChallengeTimes.
        Global.SendLuaMsg("copy_checkpoint", 102, smsg);
    }

    /// <summary>
    /// 扫荡(3)
    /// </summary>
    public static void RequestSweepChapter(int copyId, int num = 1)
    {
        var smsg = new copy_checkpoint.C_S_Sweep();
        smsg.copyId = copyId;
        // num defaults to one sweep and is not checked. The reply's per-run list is passed on by
        // ReceiveSweepChapter.
        smsg.num = num;
        Global.SendLuaMsg("copy_checkpoint", 103, smsg);
    }
}
