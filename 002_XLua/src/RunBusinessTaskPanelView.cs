/*
 * Holds inspector references for a task panel: the task item grid, refresh costs and counters, and
 * the item prefab. Awake binds help_go and onekeyRefresh_go clicks to HelpClick and
 * OnekeyRefreshClick, and PlaySound calls Global.OpenCloseSound.
 */
using UnityEngine;

public class RunBusinessTaskPanelView : MonoBehaviour
{
    public UIGrid taskItem_grid;
    public GameObject help_go;
    public UILabel finishTimes_lbl;
    public UILabel onekeyNeedMoney_lbl;
    public UISprite onekeyNeedMoney_spr;
    public GameObject onekeyRefresh_go;
    public UILabel freeTimes_lbl;
    public UILabel refreshNeedMoney_lbl;
    public UISprite refreshNeedMoney_spr;
    public GameObject RunBusinessTaskItem_pref;

    private void AddUIListeners()
    {
        // UIEventListener.Get attaches or reuses a listener on the object, and assigning onClick
        // replaces any earlier handler instead of adding one.
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(onekeyRefresh_go).onClick = OnekeyRefreshClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public void HelpClick(GameObject go)
    {

    }

    public void OnekeyRefreshClick(GameObject go)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
