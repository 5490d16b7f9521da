/*
 * Builds a scrollable list of mount item widgets from a '|' separated string and shows it as an
 * internal panel layer. The list grows on demand and reuses existing widgets on later calls.
 * Clicking the use button plays a sound and invokes the caller-assigned callback. Clicking the
 * mask plays a sound and hides the panel by scaling it to zero.
 */
using DataLibrary;
using UnityEngine;
using XLua;

[Hotfix]
public class mountUseTipView : MonoBehaviour
{
    public delegate void AllBtnCallBack();

    public GameObject mountItem_pref;
    private System.Collections.Generic.List<mountItemView> itemList;
    public GameObject downTip_go;
    public UIScrollView item_sv;
    public Transform item_tf;

    public UISprite tip_spr;
    public UILabel downTip_lbl;

    public GameObject use_go;
    public UILabel use_lbl;
    public UILabel title_lbl;

    public GameObject mash_go;

    private MountPublicCfgDB db = null;

    public AllBtnCallBack callback;

    public mountUseTipView()
    {
        itemList = new System.Collections.Generic.List<mountItemView>();
    }

    /// <summary>
    /// Widget i gets strArr[i]. Existing widgets are updated in place, and new ones are
    /// instantiated only past the current count, so a second call with fewer entries creates
    /// nothing.
    /// </summary>
    private void CreateItem(string[] strArr)
    {
        for (var i = 0; i < strArr.Length; i++)
        {
            if (i < itemList.Count)
            {
                itemList[i].SetInfo(strArr[i]);
            }
            else
            {
                var item = Global.AddWidget<mountItemView>(item_tf, mountItem_pref);
                item.SetInfo(strArr[i]);
                itemList.Add(item);
            }
        }

        // Re-lays out the grid children after any were added or changed.
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void OnClickAllUse()
    {
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_AllUse();
    }

    public void SetInfo(string str)
    {
        // For example, "a|b|c" yields three entries, filling or creating three item widgets.
        var strArr = str.Split('|');
        CreateItem(strArr);
    }

    public void SetInfo(MountPublicCfgDB db)
    {
        SetInfo(db._expItemAddExp);
    }

    private void OnClickClose()
    {
        // Hides the panel by scaling it to zero rather than deactivating or destroying it.
        transform.AFSetScaleAll(0.0f);
    }

    public void SetDepth()
    {
    }

    private void Awake()
    {
        AddUIListeners();
    }

    private void Start()
    {
        // Registers the panel with the UI manager at layer value 1000; OnDestroy removes the same
        // registration.
        UIManager.GetInstance().AddInternalPanelLayer(gameObject, true, 1000);
    }

    private void OnDestroy()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(gameObject);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(use_go).onClick = UseClick;
        UIEventListener.Get(mash_go).onClick = MashClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void UseClick(GameObject go)
    {
        PlaySound();
        callback();
    }

    public void MashClick(GameObject go)
    {
        PlaySound();
        OnClickClose();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
