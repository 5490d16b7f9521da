/*
 * Shows a two-button prompt panel. On Awake it asks the shared background prefab to draw a
 * shielded 476 by 287 backdrop, then wires the yes and no buttons. Both buttons close the panel
 * through the UI manager; only yes first broadcasts a message to the little map.
 */
using System;
using UnityEngine;
using AllaNor;


public class BanditInvadePanelView : MonoBehaviour 
{
    public GameObject yesBtn_go;
    public GameObject noBtn_go;

    /// <summary>
    /// 初始化数据
    /// </summary>
    void Awake()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(
            "帮派强盗",
            this.transform,
            new Action(Close)
            , PubBgPrefabType.BgType1,476,287);
        param.ShowBgShield = true;
        // The backdrop is requested by message rather than built here, and its close action is
        // routed back to this panel's Close.
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);

        AddUIListeners();
    }


    /// <summary>
    /// 绑定UI事件
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(yesBtn_go).onClick = YesBtnClick;
        UIEventListener.Get(noBtn_go).onClick = NoBtnClick;
    }

    /// <summary>
    /// 绑定事件监听
    /// </summary>
    void AddListeners()
    {
        
    }

    /// <summary>
    /// 移除事件监听
    /// </summary>
    void RemoveListeners()
    {
        
    }

    /// <summary>
    /// 前往按钮点击
    /// </summary>
    /// <param name="go"></param>
    public void YesBtnClick(GameObject go)
    {
        // Passes false on the littleMap_ShowHideAllIcon message before closing; the no button
        // closes without this broadcast.
        MsgDispatch.SendMsg("littleMap_ShowHideAllIcon",false);
        Close();
    }

    /// <summary>
    /// 取消按钮点击
    /// </summary>
    /// <param name="go"></param>
    public void NoBtnClick(GameObject go)
    {
        Close();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void Close()
    {
        UIManager.GetInstance().Close("banditinvadepanel");
    }

    /// <summary>
    /// 关闭按钮点击音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
