/*
 * Shows the reward notice for one day. The day number arrives through Init. Start then fills the
 * titles, builds the reward item icons, shows either a picture or a 3D model for the main reward,
 * and loads a decorative effect. The 3D model holder is pooled in Awake, so it exists before Start
 * decides which display to use. Close acts at most once: it hides the effect, asks for the related
 * notice button to be hidden, opens panel 133101 and closes this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using static GarteRel.StaticData;
using System.Linq;

public class fifteenDayNoticeData : CustomBehavior
{
    public UISprite effParent_spr = null;
    public UITexture showTexture_tex = null;
    public UILabel buttonTitle_lbl = null;
    public UISprite modeParent_spr = null;
    public UILabel topTitle_lbl = null;
    public UIGrid mItemParent = null;
    public GameObject content = null;

    /// <summary>
    /// Day key for every reward table lookup. Only Init sets it; with a null param it stays 0.
    /// </summary>
    private int mDay;
    private UI3DModel m_3DModel;
    private GameObject eff;
    /// <summary>
    /// Set on the first Close call, so later clicks do nothing.
    /// </summary>
    private bool isClick = false;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Init has to run before Start, because Start reads mDay for each table lookup.
    /// </summary>
    public override void Init (object param)
    {
        if(param == null)
        {
            return;
        }
        mDay = (int)param;
    }

    private void Awake()
    {
        m_3DModel = UI3DModelMgr.Pool (modeParent_spr.gameObject);
        m_3DModel.SetRotateStatus (false);
    }

    void Start ()
    {
        // Labels are cleared first, so a label whose config word is empty ends up blank.
        Default ();
        InitData ();
        CreateModeOrTex ();
        CreateEff ();
    }

    void InitData()
    {
        string buttonTitle = JsonDB.Get_words_configDB ("FIFTEENDAT_TITLE")._content;
        string topTitle = JsonDB.Get_words_configDB ("FIFTEENDAT_TITLE1")._content;
        if(!string.IsNullOrEmpty(buttonTitle))
        {
            buttonTitle_lbl.text = buttonTitle;
        }
        if(!string.IsNullOrEmpty(topTitle))
        {
            topTitle_lbl.text = topTitle;
        }
        // Item icons are built only when the day has a table row; without one the grid stays
        // empty.
        seven_days_rewardDB mSeven_days_rewardDB = JsonDB.Get_seven_days_rewardDB ((int)mDay);
        if(mSeven_days_rewardDB != null)
        {
            CreateItem(mSeven_days_rewardDB._reward);
        }
    }

    void CreateModeOrTex()
    {
        // _big_icon holds "name|kind". Kind "1" loads field 0 as a texture under the common
        // texture path, and kind "2" uses field 0 as a model instance id.
        string[] mString = JsonDB.Get_seven_days_rewardDB ((int)mDay)._big_icon.Split ('|');
        for(int i = 0;i < mString.Length;i++)
        {
            if (mString [1] == "1")
            {
                GameObjectExpand.AFShow (showTexture_tex.gameObject);
                GameObjectExpand.AFHide (modeParent_spr.gameObject);
                UITextureParam mUITextureParam = new UITextureParam (showTexture_tex.gameObject);
                mUITextureParam.texturePath = string.Concat(AssetsManager.data_CommonTexPath, mString[0]);
                mUITextureParam.texture = showTexture_tex;
                mUITextureParam.isMakePixelPerfect = true;
                mUITextureParam.loadDoneAction = delegate(Texture arg1, UITextureParam arg2) 
                {
                    // Day 3's picture gets a fixed 150x150 size; other days keep the size set by
                    // loading.
                    if(mDay == 3)
                    {
                        showTexture_tex.SetDimensions (150, 150);
                    }
                    TweenPosition mTweenPosition = showTexture_tex.GetComponent<TweenPosition> ();
                    // The tween is added only once, so a repeated load reuses it with its original
                    // from and to. Duration and style are set again each time, and the ping-pong
                    // between y 43 and 33 restarts.
                    if(mTweenPosition == null)
                    {
                        mTweenPosition = showTexture_tex.gameObject.AddComponent<TweenPosition> ();
                        mTweenPosition.from = new Vector3 (-198f, 43f);
                        mTweenPosition.to = new Vector3 (-198f, 33f);
                    }
                    mTweenPosition.duration = 1f;
                    mTweenPosition.style = UITweener.Style.PingPong;
                    mTweenPosition.ResetToBeginning ();
                };
                UITextureManager.Instance.LoadTexture (mUITextureParam, true);
            }
            else if (mString [1] == "2")
            {
                // The model kind shows anything only when the pooled holder exists; otherwise
                // neither display is toggled.
                if(m_3DModel != null)
                {
                    GameObjectExpand.AFHide (showTexture_tex.gameObject);
                    GameObjectExpand.AFShow (modeParent_spr.gameObject);
                    PlayerSculptParam mPlayerSculptParam = new PlayerSculptParam ();
                    // The model is built for the current main character's gender and job, with
                    // field 0 parsed as the instance id (0 if it is not a number).
                    mPlayerSculptParam.gender = Global.mInterClient.mMainCharacter.mGender;
                    mPlayerSculptParam.job = Global.mInterClient.mMainCharacter.mJob;
                    mPlayerSculptParam.instanceID = AFUtil.ParseInt (mString [0], 0);
                    mPlayerSculptParam.systemUId = 3012;
                    mPlayerSculptParam.defaultAni = 4;
                    mPlayerSculptParam.centerSprite = modeParent_spr;
                    m_3DModel.LoadOtherModel (mPlayerSculptParam);
                }
            }
        }
    }

    void CreateItem(string reward)
    {
        string[] tempString;
        // Entries are "typeId;count;job" separated by '|'. A missing job field means job 0.
        string[] temp = reward.Split(new char[1]{'|'});
        int tempIndex = 0;
        int itemIndex = 0;
        int i = 0;
        var count1 = temp.Length;
        while (i < count1)
        {
            // A malformed entry, such as one without a count field, throws here and is skipped,
            // while the remaining entries still build.
            try
            {
                tempString = temp[i].Split(new char[1]{';'});
                tempIndex = 0;
                if (tempString.Length > 2)
                {
                    tempIndex = AFUtil.ParseInt(tempString[2], 0);
                }

                // Job 0 means every job; a nonzero job shows only for a matching main character.
                // itemIndex counts shown entries only, so for job 1, "1001;5;0|1002;1;2|1003;3"
                // puts 1001 at x 0 and 1003 at x 110.
                if (tempIndex == 0 || tempIndex == Global.mInterClient.mMainCharacter.mJob)
                {
                    UtilItemParam uiItemParam = new UtilItemParam();
                    uiItemParam.mParent = mItemParent.transform;
                    uiItemParam.mLocalScale = Vector3.one;
                    uiItemParam.mLocalPos= new Vector3 (110f*itemIndex,0f);
                    uiItemParam.mTypeID = AFUtil.ParseInt(tempString[0], 0);
                    uiItemParam.mZipNum = AFUtil.ParseInt(tempString[1], 0);
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, uiItemParam, true);
                    itemIndex++;
                }
            }
            catch
            {
            }
            i++;
        }
        // The grid lays out its children once, after every entry has been sent.
        mItemParent.Reposition();
    }

    void Default()
    {
        buttonTitle_lbl.text = "";
        topTitle_lbl.text = "";
    }

    void CreateEff()
    {
        var mUIEffectParam = new UIEffectParam();
        mUIEffectParam.uiCenterSprite = effParent_spr;
        mUIEffectParam.effectName = "15day_effect";
        mUIEffectParam.parentTf = effParent_spr.transform;
        mUIEffectParam.loadDoneAction = delegate(GameObject obj) 
        {
            eff = obj;
        };
        // eff is set only when the load callback fires, so Close may find it null and skip hiding
        // it.
        UIEffectManager.Instance.LoadUIEffect(mUIEffectParam, SourceLoderType.EFECT);
    }

    public void Close()
    {
        if(!isClick)
        {
            isClick = true;
            if(eff != null)
            {
                GameObjectExpand.AFHide (eff);
            }
            // isClick is already set, so if there is no btnFuLi button, the hide message and
            // DoAniEnd are skipped and later calls do nothing.
            IconsManagerData iconsManagerData = UIMsgReceive.instance.littleMap.iconsManagerData;
            IconButtonData mIconButtonData = null;
            if (iconsManagerData != null)
            {
                mIconButtonData = iconsManagerData.btnFuLi;
            }
            if(mIconButtonData != null)
            {
                Dictionary<string, object> dirParam = new Dictionary<string, object>();
                dirParam.Add("show", false);
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.IF_SHOW_FIFTEENDAYNOTIC_BTN, dirParam, true);
                DoAniEnd();
            }
        }
    }

    public void DoAniEnd()
    {
        // The next panel is opened before this one is closed by its registered name.
        SystemOpenUtil.OpenPanel (133101, null);
        UIManager.GetInstance ().Close ("fifteendaynotice");
    }
}
