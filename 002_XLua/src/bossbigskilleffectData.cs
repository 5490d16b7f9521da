/*
 * Hands a boss skill effect's lifecycle to a logic layer: Awake loads it and sends a message,
 * while OnDestroy and InitSize invoke DataCallLogic fields.
 */
using UnityEngine;
using AllaNor;

public class bossbigskilleffectData : AFBaseData
{
    public Transform mEffect;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitSize;

    void Awake()
    {
        LoadLogic("bossbigskilleffectLogic");
        MsgDispatch.SendMsg("bossbigskilleffectLogic_Awake", this, true);
    }

    void OnDestroy()
    {
        LogicOnDestroy.Invoke(null);
    }

    public void InitSize(object param)
    {
        LogicInitSize.Invoke(param);
    }
}
