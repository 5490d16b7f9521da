/*
 * Loads BuffWordManagerLogic by name in Awake and announces itself through MsgDispatch. It then
 * passes removal requests from expiring BuffWord items to LogicRemove, which must be assigned
 * before any item expires.
 */
using DataLibrary;
using UnityEngine;
using AllaNor;

public class BuffWordManagerData : AFBaseData
{
    public class PlayParam
    {
        public int buffID;
        public int time;
    }

    public BuffWord buffWordPrefab;
    public Transform prefabParent;

    public DataCallLogic LogicOnDestroy;

    public DataCallLogic LogicRemove;

    [Transcode]
    void Awake()
    {
        LoadLogic("BuffWordManagerLogic");
        MsgDispatch.SendMsg("BuffWordManagerData_Awake", this, true);  //数据模型初始化OK  通知控制初始化
    }

    [Transcode]
    void OnDestroy()
    {
        if (LogicOnDestroy != null)
        {
            LogicOnDestroy(null);
        }
    }

    [Transcode]
    public void Remove(BuffWord buffWord)
    {
        LogicRemove(buffWord);
    }
}
