/*
 * A map point marker that announces itself through MsgDispatch on Awake and hands InitData and
 * OnDestroy over to the LogicInitData and LogicDestroy callbacks. Both callbacks must be assigned
 * before those calls; OnDestroy passes null.
 */
using UnityEngine;
using XLua;

public class MiniMapNpcPointData : MonoBehaviour {
    public UISprite m_Point;//标记点
    public UILabel m_NameLab;//npcLabel
    public Vector2 m_PosV2;//npc坐标
    public UnityEngine.Color npcNameColor;//NPC颜色
    public UnityEngine.Color monsterNameColor;//怪物颜色
    public UnityEngine.Color flyPointColor;//传送点颜色
    public DataCallLogic LogicDestroy;
    public DataCallLogic LogicInitData;

    private void Awake() {
        HotInterface.InitObject("DataLibrary.MiniMapNpcPointViewData");
        MsgDispatch.SendMsg("MiniMapNpcPointLogic_Awake", this);
    }

    void OnDestroy() {
        LogicDestroy.Invoke(null);
    }

    public void InitData(object param) {
        LogicInitData.Invoke(param);
    }
}
