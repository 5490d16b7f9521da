/*
 * Panel shown when an escort-princess fight begins. Init fills the two nation sprites from the
 * server's begin-fight message. One button only closes the panel; the other first sends a Lua
 * message and then closes it.
 */
using UnityEngine;

public class EscortPrincessBeginPanelView : CustomBehavior
{
    public GameObject cancel_go;

    public GameObject fly_go;

    public UISprite leftCountry_spr;

    public UISprite rightCountry_spr;

    private void AddUIListeners()
    {
        // Click handlers are bound once in Awake, so the buttons work whether or not Init has run.
        UIEventListener.Get(this.cancel_go).onClick = new UIEventListener.VoidDelegate(this.CancelClick);
        UIEventListener.Get(this.fly_go).onClick = new UIEventListener.VoidDelegate(this.FlyClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public override void Init(object param)
    {
        EscortPrincess.S_C_BeginFight sC_BeginFight = param as EscortPrincess.S_C_BeginFight;
        // A param of any other type is ignored, and both sprites keep whatever they showed before.
        if (sC_BeginFight != null)
        {
            // The offensive country goes on the left sprite and the defender on the right;
            // MakePixelPerfect resizes each sprite to its new image.
            this.leftCountry_spr.spriteName = Global.GetNationSprName((UtilCountryType)sC_BeginFight.offensiveCountryId);
            this.leftCountry_spr.MakePixelPerfect();
            this.rightCountry_spr.spriteName = Global.GetNationSprName((UtilCountryType)sC_BeginFight.defenderCountryId);
            this.rightCountry_spr.MakePixelPerfect();
        }
    }

    public void CancelClick(GameObject go)
    {
        UIManager.GetInstance().Close("escortprincessbeginpanel");
    }

    public void FlyClick(GameObject go)
    {
        Global.mInterClient.LuaMsg("EscortPrincess", 106, string.Empty);
        UIManager.GetInstance().Close("escortprincessbeginpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
