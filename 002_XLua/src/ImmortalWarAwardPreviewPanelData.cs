/*
 * Builds the reward preview popup once it starts. It first shows the shared background frame,
 * which closes the panel through Close. It then adds one row for every record in the cross-fight
 * award table.
 */
using System;
using UnityEngine;
using AllaNor;

public class ImmortalWarAwardPreviewPanelData : CustomBehavior
{
    public UIGrid itemGrid_grid;
    public UILabel downtip_lbl;
    public Transform bg_tf;
    public GameObject immortalWarAwardItem_pref;

    private void Start()
    {
        this.InitBg();
        this.InitMsg();
    }

    private void InitBg()
    {
        // The background is 618 by 550 with a localized title. Close is passed as its close
        // callback, and clicking the shield also closes it because isBgShieldClosed is set.
        PubBgPrefabParam data = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("G_W_L_P_5"), this.bg_tf, new Action(this.Close), PubBgPrefabType.BgType1, 618, 550);
        data.isBgShieldClosed = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, (object)data);
    }

    private void InitMsg()
    {
        foreach (cross_fightwar_awardDB crossFightwarAwardDb in JsonDB.cross_fightwar_awardDBDict.Values)
        {
            // Each row gets the record's id as its rank and _award_front as its reward id. The row
            // is then moved to internal layer 10 of this panel.
            ImmortalWarAwardItemData immortalWarAwardItemData = Global.AddWidget<ImmortalWarAwardItemData>(this.itemGrid_grid.transform, this.immortalWarAwardItem_pref);
            immortalWarAwardItemData.Init(crossFightwarAwardDb._id, crossFightwarAwardDb._award_front);
            UIManager.GetInstance().ChangeInternalLayer(this.PanelInstanceId, ((Component)immortalWarAwardItemData).gameObject, 10, 0);
            // Only a non-empty prompt overwrites the bottom tip, so the last record with a prompt
            // decides its text.
            if (!string.IsNullOrEmpty(crossFightwarAwardDb._prompt))
                this.downtip_lbl.text = crossFightwarAwardDb._prompt;
        }
        this.itemGrid_grid.repositionNow = true;
    }

    private void Close()
    {
        // The panel name matches the one the left panel passes to UIManager.Open.
        UIManager.GetInstance().Close("immortalwarawardpreviewpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
