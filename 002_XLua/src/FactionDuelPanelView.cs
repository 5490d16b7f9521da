/*
 * Shows the popup at the start of a domain war, with two guild names and flags taken from the
 * message passed to Init. The first list entry fills the own-side labels, and each later entry
 * fills the enemy labels. The teleport button sends the enter-domain-war request through the duel
 * view data, then closes the popup the same way the decline button does.
 */
using DataLibrary;

public class FactionDuelPanelView : CustomBehavior
{
    public UISprite enemyIcon_spr;
    public UILabel enemyFactionName_lbl;
    public UISprite mFactionIcon_spr;
    public UILabel mFactionName_lbl;
    public UnityEngine.GameObject unTpBtn_go;
    public UnityEngine.GameObject tpBtn_go;
    private GuildDomainWar.S_C_DomainWarBeginPopWindow guildData;

    private void Awake()
    {
        this.AddUIListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.unTpBtn_go).onClick = new UIEventListener.VoidDelegate(this.UnTpBtnClick);
        UIEventListener.Get(this.tpBtn_go).onClick = new UIEventListener.VoidDelegate(this.TpBtnClick);
    }

    private void AddListeners()
    {
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            this.guildData = param as GuildDomainWar.S_C_DomainWarBeginPopWindow;
            // With three or more entries, the enemy labels show the last one, because each later
            // entry overwrites them. An empty list leaves every label unchanged.
            for (int i = 0; i < this.guildData.list.Count; i++)
            {
                if (i == 0)
                {
                    this.SetData(this.guildData.list[i].nGuildName, this.guildData.list[i].nGuildFlag);
                }
                else
                {
                    this.SetEnemyData(this.guildData.list[i].nGuildName, this.guildData.list[i].nGuildFlag);
                }
            }
        }
    }

    private void RemoveListeners()
    {
    }

    public void SetData(string _name1, string _iconname1)
    {
        this.mFactionName_lbl.text = _name1;
        this.mFactionIcon_spr.spriteName = _iconname1;
    }

    public void SetEnemyData(string _name2, string _iconname2)
    {
        this.enemyFactionName_lbl.text = _name2;
        this.enemyIcon_spr.spriteName = _iconname2;
    }

    public void TpBtnClick(UnityEngine.GameObject go)
    {
        ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_IntoDomainWar();
        // Passing null works because UnTpBtnClick ignores its argument and only closes
        // "factionduelpanel".
        this.UnTpBtnClick(null);
    }

    public void UnTpBtnClick(UnityEngine.GameObject go)
    {
        UIManager.GetInstance().Close("factionduelpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
