/*
 * A popup announcing that a fight between two sides has started, filled by Init from one of three
 * server messages: a nation war start, a camp war fight start, or a guild domain war begin window.
 * Init records the kind in penelType, keeps the matching message, and fills the title texture, the
 * left and right emblems and names, and the bottom tip. FlyClick later reads penelType to pick
 * which model sends the enter request. Every button closes the panel by name through UIManager.
 * Awake wires the buttons and registers the panel layer, and OnDestroy removes that layer.
 */
using UnityEngine;
using AllaNor;
using DataLibrary;

public class WarStartPanelView : CustomBehavior
{
    public enum PanelType
    {
        None,
        Nation,
        CampWar,
        DomainWar
    }

    /// <summary>
    /// Stays None until Init receives a non-null param; FlyClick's final plain else treats None the
    /// same as DomainWar.
    /// </summary>
    private PanelType penelType = PanelType.None;
    private Country.s_c_country_war_start NationInfo = null;
    private CampWar.S_C_FightStartPanel CampWarInfo = null;
    private GuildDomainWar.S_C_DomainWarBeginPopWindow DomainInfo = null;

    public UILabel rFlag_lbl;
    public UILabel lFlag_lbl;

    public UITexture title_tex;
    public UISprite rightN_spr;
    public UISprite leftN_spr;
    public UILabel left_lbl;
    public UILabel right_lbl;
    public UILabel downTip_lbl;
    public GameObject cancel_go;
    public UILabel cancel_lbl;
    public GameObject fly_go;
    public UILabel fly_lbl;
    public GameObject mask_go;

    void SetNation(UISprite nationSpr, int nation)
    {
        // The raw id is cast to UtilCountryType to pick the sprite, then the size is forced to a
        // fixed 128x164 instead of the sprite's own size.
        nationSpr.spriteName = Global.GetNationSprName((UtilCountryType)nation);
        nationSpr.SetDimensions(128, 164);
    }

    void SetGuild(UISprite flagSpr, int lv)
    {
        // When the guild level table has no row for lv, the sprite keeps its previous image and
        // size.
        var guildLevelDB = JsonDB.Get_Guild_levelDB(lv);
        if(guildLevelDB != null)
        {
            flagSpr.spriteName = guildLevelDB._flag;
            flagSpr.MakePixelPerfect();
        }        
    }

    void SetTextureIcon(UITexture tex,string name)
    {
        // The texture object's name serves as a cache key, so asking again for the name already
        // loaded returns without reloading.
        if(tex.name == name)
        {
            return;
        }
        var param = new UITextureParam(tex.gameObject);
        param.texture = tex;
        param.texturePath = AssetsManager.data_CommonTexPath + name;
        param.isMakePixelPerfect = true;
        // The name is only recorded once loading completes, so a repeat request made while a load
        // is still pending starts another load.
        param.loadDoneAction = (texture, param1) =>
        {
            tex.name = name;
        };
        UITextureManager.Instance.LoadTexture(param);
    }

    void SetNationInfo()
    {
        SetTextureIcon(title_tex, "img_gzks_bt");
        SetNation(leftN_spr, NationInfo.atkCid);
        SetNation(rightN_spr, NationInfo.defCid);
        // Names come from the country table by id, and the row is dereferenced directly, so each
        // id needs a row there.
        left_lbl.text = JsonDB.Get_country_baseDB(NationInfo.atkCid)._name;
        right_lbl.text = JsonDB.Get_country_baseDB(NationInfo.defCid)._name;
        downTip_lbl.text = Global.GetTip("P&W_S_P&3");
    }

    void SetCampWarInfo()
    {
        SetTextureIcon(title_tex, "img_gzks_bt");
        // The player's own country goes on the left and the enemy on the right.
        SetNation(leftN_spr, CampWarInfo.nMyCountryId);
        SetNation(rightN_spr, CampWarInfo.nEnemyCountryId);
        left_lbl.text = JsonDB.Get_country_baseDB(CampWarInfo.nMyCountryId)._name;
        right_lbl.text = JsonDB.Get_country_baseDB(CampWarInfo.nEnemyCountryId)._name;
        downTip_lbl.text = Global.GetTip("P&W_S_P&3");
    }

    void SetDomainInfo()
    {
        SetTextureIcon(title_tex, "img_bzks_bt");
        // Entry 0 fills the left side and every later entry overwrites the right side, so with
        // three entries the third one is shown. An empty list leaves labels, flags and tip
        // unchanged, and only the title is set.
        for (int i = 0; i < DomainInfo.list.Count; i++)
        {
            var item = DomainInfo.list[i];
            if (i == 0)
            {
                left_lbl.text = StringHelper.GetShortName(item.nGuildName);
                SetGuild(leftN_spr, item.nGuildLevel);
                lFlag_lbl.text = item.nGuildFlag;
            }
            else
            {
                right_lbl.text = StringHelper.GetShortName(item.nGuildName);
                SetGuild(rightN_spr, item.nGuildLevel);
                rFlag_lbl.text = item.nGuildFlag;
            }
            downTip_lbl.text = Global.GetTip("P&W_S_P&4");
        }
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("warstartpanel");
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // These are exact type checks, so any param that is not exactly one of the first two
            // types is handled as a domain war message.
            if (param.GetType() == typeof(Country.s_c_country_war_start))
            {
                penelType = PanelType.Nation;
                NationInfo = param as Country.s_c_country_war_start;
                SetNationInfo();
            }
            else if (param.GetType() == typeof(CampWar.S_C_FightStartPanel))
            {
                penelType = PanelType.CampWar;
                CampWarInfo = param as CampWar.S_C_FightStartPanel;
                SetCampWarInfo();
            }
            else
            {
                penelType = PanelType.DomainWar;
                DomainInfo = param as GuildDomainWar.S_C_DomainWarBeginPopWindow;
                SetDomainInfo();
            }
        }
    }
    #region 监听
    void AddUIListeners()
    {
        // Assigning onClick replaces any handler set earlier on the same object.
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(fly_go).onClick = FlyClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    void AddListeners()
    {
        // Registers this panel's object with UIManager, passing false and 1000; OnDestroy undoes
        // this with RemoveOtherPanelLayer.
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
    }

    void RemoveListeners()
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }
    #endregion
    void Awake()
    {
        AddUIListeners();

        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region 按钮回调
    public void CancelClick(GameObject go)
    {
        PlaySound();
        OnClickClose();
    }

    public void FlyClick(GameObject go)
    {
        PlaySound();
        // Nation and CampWar each go to their own model, and any other value sends the domain war
        // request. The panel closes after the send.
        if (penelType == PanelType.Nation)
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_StartGotoWar();
        }
        else if (penelType == PanelType.CampWar)
        {
            ModelManager.Instance.Get<CampSystemPanelViewData>().Send_CampWarEnterMap();
        }
        else
        {
            ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_IntoDomainWar();
        }
        OnClickClose();
    }

    public void MaskClick(GameObject go)
    {
        // A click on the mask behaves exactly like the cancel button.
        PlaySound();
        OnClickClose();
    }
    #endregion
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
