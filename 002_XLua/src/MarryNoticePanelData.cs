/*
 * Shows a notice panel. On start it attaches a UI effect under effectParent_spr and fills
 * content_lbl from special_noticeDB row 1. The caption of goOn_lbl and what the go-on button does
 * both depend on the same level check against system_openDB row 1167.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;


public class MarryNoticePanelData : MonoBehaviour
{
    public UILabel goOn_lbl;
    public UISprite effectParent_spr;

    public UILabel content_lbl;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

	// Use this for initialization
	void Start () 
	{
        LoadEffect();
        ShowContent();
	}

    private void ShowContent()
    {
        // If the row is missing, content_lbl keeps whatever text the scene gave it.
        special_noticeDB mD = JsonDB.Get_special_noticeDB(1);
        if (mD != null)
        {
            content_lbl.text = mD._desp_in;
        }
        system_openDB mData = JsonDB.Get_system_openDB(1167);
        if (mData != null)
        {
            // The check passes only when the activation way is 1 and the main character's level is
            // at least _t_level_active. Otherwise the caption is M_N_P_1, and a missing row leaves
            // goOn_lbl untouched.
            if (mData._t_active_way == 1 && Global.mInterClient.mMainCharacter.mLevel >= mData._t_level_active)
            {
                goOn_lbl.text = Global.GetTip("M_N_P_2");
                return;
            }
            goOn_lbl.text = Global.GetTip("M_N_P_1");
        }
    }
    public void GoOn_Click()
    {
        PlaySound();
        system_openDB mData = JsonDB.Get_system_openDB(1167);
        // Repeats the check from ShowContent, so the system is opened only when the caption
        // offered it. The panel closes either way.
        if (mData != null && mData._t_active_way == 1 && Global.mInterClient.mMainCharacter.mLevel >= mData._t_level_active)
        {
            SystemOpenUtil.OpenPanel(1167);
        }
        UIManager.GetInstance().Close("marrynoticepanel");
    }
    public void Close_Click()
    {
        PlaySound();
        UIManager.GetInstance().Close("marrynoticepanel");
    }

    private void LoadEffect()
    {
        UIEffectParam mParam = new UIEffectParam();
        mParam.uiCenterSprite = effectParent_spr;
        mParam.effectName = "lmqy_effect";
        // The effect is parented under effectParent_spr, so that sprite must be assigned before
        // Start runs.
        mParam.parentTf = effectParent_spr.transform;
        UIEffectManager.Instance.LoadUIEffect(mParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }
}
