/*
 * Shows the quick transfer panel for the escort task. It registers the shared background with
 * Close as its close callback and binds the transfer, go-to and cancel buttons to their handlers.
 * The cancel button and the background close both end in Close, which asks UIManager to close the
 * panel by its registered name.
 */
using UnityEngine;
using ObnoRio;
using AllaNor;

/// <summary>
/// 押镖传送面板
/// </summary>
public class QuickDeliveryPanelView : MonoBehaviour
{
    public GameObject chuansong_go;
    public GameObject qianwang_go;
    public GameObject quxiao_go;

    void Awake()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam("快捷传送", this.transform, Close, PubBgPrefabType.BgType1, 614, 354);
        param.ShowBgShield = true;
        // The background is set up through a dispatched message, not a direct call, before the
        // buttons are wired.
        MsgDispatch.SendMsg(ProtocolId.PubBgPrefabView, param);
        AddUIListeners();
        AddListeners();
    }
    void OnDisable()
    {
        // Removal runs on every disable, while adding runs only once, in Awake.
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(chuansong_go).onClick = ChuansongClick;
        UIEventListener.Get(qianwang_go).onClick = QianwangClick;
        UIEventListener.Get(quxiao_go).onClick = QuxiaoClick;
    }

    void AddListeners()
    {
    }
    void RemoveListeners()
    {

    }
    /// <summary>
    /// 传送点击
    /// </summary>
    public void ChuansongClick(GameObject go)
    {


    }
    /// <summary>
    /// 前往点击
    /// </summary>
    public void QianwangClick(GameObject go)
    {


    }

    public void QuxiaoClick(GameObject go)
    {
        Close();
    }
    public void Close()
    {
        UIManager.GetInstance().Close("quickdeliverypanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
