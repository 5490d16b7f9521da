/*
 * Forwards its Unity lifecycle and public calls to delegates. Awake loads the hot-update logic
 * type and announces itself by message, and the delegates are then called without null checks.
 */
using UnityEngine;
 
using AllaNor;

public class MapBlockItemData : MonoBehaviour
{
    public GameObject m_animationBlock;

    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicShowBlock;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.MapBlockItemLogic");
        MsgDispatch.SendMsg("MapBlockItemLogic_Awake", this, true);
    }

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void InitData(object param)
    {
        LogicInitData(param);
    }

    public void ShowBlock(object param)
    {

        LogicShowBlock(param);
    }
}
