/*
 * Wires click handlers onto the dragon panel's buttons and holds inspector references to its
 * labels, sprites and containers. Awake registers the handlers once when the object is created,
 * and OnDestroy calls the matching removal hook. Init hands its parameter straight to the
 * CustomBehavior base. Two private methods swap visibility between the bag view and the lair view,
 * so that one of dragonBag_go and dragonLair_go is active and the other is hidden.
 */
using DataLibrary;
using InterMsg;
using UnityEngine;

public class DragonPanelView : CustomBehavior
{
    public override void Init(object param)
    {
        base.Init(param);
    }

    private void OnClickBag()
    {
        // The bag opens over the lair by hiding the lair root. Keep both calls together, or both
        // views end up visible at once.
        this.dragonBag_go.SetActive(true);
        this.dragonLair_go.SetActive(false);
    }

    private void OnClickCloseBag()
    {
        // This is the exact reverse of OnClickBag and restores the lair as the visible view.
        this.dragonBag_go.SetActive(false);
        this.dragonLair_go.SetActive(true);
    }

    /// <summary>
    /// UIEventListener.Get returns the listener on each object and adds one if it is absent.
    /// Assigning onClick replaces any earlier handler instead of adding to it, so running this
    /// again still leaves one handler per button. Each referenced GameObject must be assigned in
    /// the inspector before Awake runs.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.autoResolve_go).onClick = new UIEventListener.VoidDelegate(AutoResolveClick);
        UIEventListener.Get(this.pickup_go).onClick = new UIEventListener.VoidDelegate(PickupClick);
        UIEventListener.Get(this.gou_go).onClick = new UIEventListener.VoidDelegate(GouClick);
        UIEventListener.Get(this.type3_go).onClick = new UIEventListener.VoidDelegate(Type3Click);
        UIEventListener.Get(this.type2_go).onClick = new UIEventListener.VoidDelegate(Type2Click);
        UIEventListener.Get(this.type1_go).onClick = new UIEventListener.VoidDelegate(Type1Click);
        UIEventListener.Get(this.left_go).onClick = new UIEventListener.VoidDelegate(LeftClick);
        UIEventListener.Get(this.right_go).onClick = new UIEventListener.VoidDelegate(RightClick);
        UIEventListener.Get(this.bag_go).onClick = new UIEventListener.VoidDelegate(BagClick);
        UIEventListener.Get(this.compound_go).onClick = new UIEventListener.VoidDelegate(CompoundClick);
        UIEventListener.Get(this.bagL_go).onClick = new UIEventListener.VoidDelegate(BagLClick);
        UIEventListener.Get(this.bagR_go).onClick = new UIEventListener.VoidDelegate(BagRClick);
        UIEventListener.Get(this.closeBag_go).onClick = new UIEventListener.VoidDelegate(CloseBagClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// UI handlers are bound here rather than in Init, so they exist as soon as the object is
    /// created, independent of when Init is called.
    /// </summary>
    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void AutoResolveClick(GameObject go)
    {
    }

    public void PickupClick(GameObject go)
    {
    }

    public void GouClick(GameObject go)
    {
    }

    public void Type3Click(GameObject go)
    {
    }

    public void Type2Click(GameObject go)
    {
    }

    public void Type1Click(GameObject go)
    {
    }

    public void LeftClick(GameObject go)
    {
    }

    public void RightClick(GameObject go)
    {
    }

    public void BagClick(GameObject go)
    {
    }

    public void CompoundClick(GameObject go)
    {
    }

    public void BagLClick(GameObject go)
    {
    }

    public void BagRClick(GameObject go)
    {
    }

    public void CloseBagClick(GameObject go)
    {
    }

    /// <summary>
    /// Plays the shared open/close sound from Global.
    /// </summary>
    public void PlaySound()
    {
        global::Global.OpenCloseSound();
    }

    public Transform lairItem_tf;

    public GameObject findDragon_go;

    public GameObject autoResolve_go;

    public GameObject auto_go;

    public GameObject pickup_go;

    public UILabel tip_lbl;

    public UILabel haveMoney_lbl;

    public UISprite moneyIcon_spr;

    public GameObject gou_go;

    public GameObject gouGO_go;

    public UILabel type3Price_lbl;

    public UISprite type3Price_spr;

    public GameObject type3_go;

    public GameObject type3Rp_go;

    public UILabel type2Price_lbl;

    public UISprite type2Price_spr;

    public GameObject type2_go;

    public UILabel type1Price_lbl;

    public UISprite type1Price_spr;

    public GameObject type1_go;

    public GameObject type1Rp_go;

    /// <summary>
    /// Root of the lair view. The bag toggle methods always set it to the opposite state of
    /// dragonBag_go.
    /// </summary>
    public GameObject dragonLair_go;

    public UILabel page_lbl;

    public GameObject left_go;

    public GameObject right_go;

    public GameObject bag_go;

    public GameObject compound_go;

    public Transform item_tf;

    public Transform power_tf;

    /// <summary>
    /// Root of the bag view. It is shown together with the bag paging controls and the close button
    /// below.
    /// </summary>
    public GameObject dragonBag_go;

    public UILabel bagPage_lbl;

    public GameObject bagL_go;

    public GameObject bagR_go;

    public Transform bag_tf;

    public GameObject closeBag_go;
}
