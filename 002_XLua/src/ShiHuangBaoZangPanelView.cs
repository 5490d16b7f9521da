/*
 * Shows a panel's opening-time text and a grid of reward items, both read from bigdeal record 8,
 * and wires up its help and matching buttons. Awake registers the click handlers, and Start fills
 * the content once the scene objects exist. ShowWinItem reuses the grid's existing children as
 * item slots and requests new items only for rewards beyond those slots.
 */
using UnityEngine;
using XLua;
using AllaNor;
using System.Collections.Generic;

[Hotfix]
public class ShiHuangBaoZangPanelView : MonoBehaviour {
    public UILabel openTimeTip_lbl;
    public GameObject help_go;
    public UIGrid winItem_grid;
    public GameObject matching_go;

    public const string panelName = "shihuangbaozangpanel";
    //帮助界面Id
    public const int helpId = 55;
    private void ShowPanelInfo()
    {
        bigdealDB bigData = JsonDB.Get_bigdealDB(8);
        if (bigData != null) {
            openTimeTip_lbl.text = Global.GetTip("ShiHuangBaoZang_Tip_1",bigData._time);
        }
        ShowWinItem();
    }

    private void ShowWinItem() {
        // Every existing child is hidden first, so leftover slots stay hidden when there are fewer
        // rewards than children.
        int itemChild = winItem_grid.transform.childCount;
        List<GameObject> items = new List<GameObject>();
        for (int i = 0; i < itemChild; i++) {
            GameObject itemGo = winItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(itemGo);
            items.Add(itemGo);
        }
        bigdealDB bigData = JsonDB.Get_bigdealDB(8);
        if (bigData != null)
        {
            // Entries are separated by '|' and each is "id;count", for example "1001;5|1002;3"
            // gives two items; fields after the second are ignored.
            string[] pItemStr = StringHelper.SplitString(bigData._reward, '|');
            for (int i = 0; i < pItemStr.Length; i++)
            {
                string[] p = pItemStr[i].Split(';');
                // A malformed entry is skipped but still uses up its index i, so its slot stays
                // hidden and later rewards keep their positions.
                if (p.Length >= 2)
                {
                    var itemId = p[0];
                    var itemReward = p[1];
                    UtilItemParam item = new UtilItemParam();
                    item.mParent = winItem_grid.transform;
                    // Non-numeric parts parse to 0 instead of throwing.
                    item.mTypeID = AFUtil.ParseInt(itemId, 0);
                    item.mZipNum = AFUtil.ParseInt(itemReward, 0);
                    item.mLocalScale = Vector3.one * 0.9f;
                    if (i < items.Count)
                    {
                        items[i].transform.GetComponent<PubItemView>().Create(item);
                        GameObjectExpand.AFShow(items[i]);
                    }
                    else
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, item, true);
                }
            }
            // Asks the grid to lay out again after the children were shown or hidden.
            winItem_grid.repositionNow = true;
        }
    }

    private void AddUIListeners() {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(matching_go).onClick = MatchingClick;
    }

    private void AddListeners() {

    }
    private void RemoveListeners() {

    }

    private void Awake() {
        AddUIListeners();
        AddListeners();
    }

    private void Start()
    {
        ShowPanelInfo();
    }

    private void OnDestroy() {
        RemoveListeners();
    }

    public void HelpClick(GameObject go) {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    public void MatchingClick(GameObject go) {
        PlaySound();
        // Clears the shared dungeon view data before panel 1018 opens.
        DataLibrary.InstanceDungeonViewData.InstanceDungeonName = "";
        DataLibrary.InstanceDungeonViewData.InstanceDungeonAward = new List<CommonAwardInfo>();
        SystemOpenUtil.OpenPanel(1018, null, false, null, 0);
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
