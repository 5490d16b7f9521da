using System;
using CommonSpace;
using DataLibrary;

public class GuildJoinSetView : UnityEngine.MonoBehaviour
{
    private UIInput mInput = null;

    public UnityEngine.GameObject sure_go;
    public UnityEngine.GameObject cancel_go;

    public UILabel lv_lbl;

    public UnityEngine.GameObject input_go;

    public UnityEngine.GameObject gouGo_go;
    public UnityEngine.GameObject gou_go;

    public UnityEngine.Transform bg_tf;

    int mLv = 0;

    uint auto = 0;

    void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("u_32"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 642, 392);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("guildjoinset");
    }

    /// <summary>
    /// Keeps only the leading digits, so "12a3" becomes "12" and "a12" becomes empty.
    /// </summary>
    public void InputChange()
    {
        string str = "";
        var tl = mInput.value;
        for (int i = 0; i < tl.Length; i++)
        {
            var ch = tl[i];
            if (char.IsNumber(ch))
            {
                str += ch;
            }
            else
            {
                break;
            }
        }
        mInput.value = lv_lbl.text = str;

        // An empty result leaves mLv at its previous value, the stored limit unless a number was typed earlier.
        if (!string.IsNullOrEmpty(str))
        {
            // A long digit string exceeds Int32 range and throws here.
            mLv = Convert.ToInt32(str);
        }
    }

    void OnClickSure()
    {
        Global.Alert("确定申请设置");
        // auto is 1 when the tick is shown and 0 otherwise; the level sent is the typed one or the stored limit.
        Global.mInterClient.ChangeGuildSet(Global.mInterClient.mMainCharacter.mGuildName, auto, mLv, 0);
    }

    void OnCLickGou()
    {
        // The tick's visibility is the source of truth: auto is derived from it after toggling.
        gouGo_go.SetActive(!gouGo_go.activeSelf);
        if (gouGo_go.activeSelf)
        {
            auto = 1;
        }
        else
        {
            auto = 0;
        }
    }

    void Awake()
    {
        mInput = input_go.GetComponent<UIInput>();

		int lv = Global.mInterClient.mMainCharacter.mGuildLimitLevel;
		int set = (int)Global.mInterClient.mMainCharacter.mGuildSet;
		mLv = lv;
		auto = set == 1 ? 1u : 0u;

		// Shows the tick when the stored setting is 1, and auto starts from the same setting,
		// so saving without touching it keeps the stored value.
		gouGo_go.SetActive(set == 1);
		// The current limit appears as placeholder text and is also copied into mLv.
		mInput.defaultText = lv.ToString();

        SetBg();
        AddUIListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(gou_go).onClick = this.GouClick;
        UIEventListener.Get(sure_go).onClick = this.SureClick;
        UIEventListener.Get(cancel_go).onClick = this.CancelClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    public void SureClick(UnityEngine.GameObject go)
    {
        PlaySound();

        // The setting is sent before the panel closes.
        OnClickSure();
        OnClickClose();
    }

    public void CancelClick(UnityEngine.GameObject go)
    {
        PlaySound();

        OnClickClose();
    }

    public void GouClick(UnityEngine.GameObject go)
    {
        OnCLickGou();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    
}
