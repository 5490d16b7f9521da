/*
 * Holds the NPC talk panel's widgets and forwards its behavior to delegates. Awake publishes this
 * panel as Instance and wires the close button. It then sends NpcTalkPanel_Awake with the panel,
 * so a listener can fill LogicUpdate and the other handlers. Per-frame updates, background clicks,
 * button clicks and task-effect queries just call those delegates.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.Playables;
using AllaNor;
using LogicLibrary;

[Hotfix]
public class NpcTalkPanelView : AFBaseData
{
#pragma warning disable 0649
#pragma warning restore 0109

    public UIGrid award_grid;

    public UILabel topName_lbl;
    public UILabel bottomName_lbl;
    public GameObject close_go;

    public static NpcTalkPanelView Instance;

    public GameObject objContent;
    public GameObject objNameTween;
    public GameObject objDialogTween;
    public Transform modelPoint;
    public UITexture model_tex;
    public Camera npcCamera;
    public Transform taskEffectParent;

    public UILabel labelNpcTopName;
    public UILabel labelNpcBottomName;
    public UILabel labelTalkContent;
    public UILabel label_condown;

    public GameObject ZhiYinObj;

    public UISprite spriteBtn;
    public UILabel labelBtnText;
    public NpcTalkSelectItem selectItemPrefab;
    public UIGrid selectItemGrid;
    

    private LogicLibrary.NpcTalkPanelLogic logic;

    public DataCallLogic LogicUpdate;
    public Func<bool> LogicIsPlayingTaskEffect;
    public DataCallLogic LogicOnClickBg;
    public DataCallLogic LogicOnButtonClick;
    

    void AddUIListeners()
    {

        {

            // The close button runs the same handler as the main button.
            UIEventListener.Get(close_go).onClick = CloseClick;

        }
    }

    void AddListeners()
    {
        {
        }
    }

    void RemoveListeners()
    {
    }

    public void CloseClick(GameObject go)
    {
        OnButtonClick();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {

        Instance = this;

        this.logic = new NpcTalkPanelLogic();

        AddUIListeners();

        AddListeners();

        // Sent last, after the click listener is in place.
        MsgDispatch.SendMsg("NpcTalkPanel_Awake", this, true);

    }


    void OnDestroy()
    {

        RemoveListeners();

    }


    void Update()
    {
        // Update tolerates an unset delegate. IsPlayingTaskEffect, OnClickBg and OnButtonClick
        // call theirs unchecked, so those handlers must be assigned before these methods run.
        if (this.LogicUpdate != null)
        {
            this.LogicUpdate(null);
        }
    }

    public bool IsPlayingTaskEffect()
    {

        return this.LogicIsPlayingTaskEffect();

    }

    public void OnClickBg()
    {
        this.LogicOnClickBg(null);
    }

    public void OnButtonClick()
    {
        this.LogicOnButtonClick(null);
    }
}
