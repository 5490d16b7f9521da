/*
 * Builds a boss challenge panel from the kufuconfigDB record with key 3. Start gives that record's
 * dialogue to ShowDesp and its award string to CreateAwards, and does nothing when the record is
 * missing. The button handlers only forward to shared helpers.
 */
using UnityEngine;

/// <summary>
/// 仙门秘境Boss挑战
/// </summary>
public class FairylandBossPanelData : MonoBehaviour {

    /// <summary>
    /// 剧情显示ScrollView
    /// </summary>
    public UIScrollView desp_sv;
    /// <summary>
    /// 背景图片
    /// </summary>
    public UITexture bg_tex;
    /// <summary>
    /// 剧情描述
    /// </summary>
    public UILabel desp_lbl;
    /// <summary>
    /// 奖励ScrollView
    /// </summary>
    public UIScrollView award_sv;
    /// <summary>
    /// 奖励Grid
    /// </summary>
    public UIGrid award_grid;
    /// <summary>
    /// 挑战Boss
    /// </summary>
    public UIButton enter_btn;
    /// <summary>
    /// 进入按钮上的文字
    /// </summary>
    public UILabel enter_lbl;

    private void Start()
    {
        kufuconfigDB _data = JsonDB.Get_kufuconfigDB(3);
        if (_data != null)
        {
            ShowDesp(_data._dialogue);
            CreateAwards(_data._awards);
        }
    }

    /// <summary>
    /// 显示对白内容
    /// </summary>
    /// <param name="desp"></param>
    public void ShowDesp(string desp)
    {
        // Every '#' becomes a line break, so "A#B" shows on two lines.
        desp = desp.Replace('#', '\n');
        desp_lbl.text = desp;

        // Turns off any SpringPanel on the description scroll view so it stops moving the panel.
        SpringPanel _sp = desp_sv.GetComponent<SpringPanel>();
        if (_sp != null)
            _sp.enabled = false;
    }


    /// <summary>
    /// 设置奖励
    /// </summary>
    public void CreateAwards(string data)
    {
        // Awards are '|'-separated "typeid;count" entries: "1001;5|1002;1" yields two items, type
        // 1001 with count 5 and type 1002 with count 1.
        string[] _parts = data.Split('|');
        foreach (string s in _parts)
        {
            string[] _pair = s.Split(';');
            int _typeid = AFUtil.ParseInt(_pair[0], 0);
            int _num = AFUtil.ParseInt(_pair[1], 0);

            // Type ids missing from InterClient.mItemDesp2 produce no item.
            if (!InterClient.mItemDesp2.ContainsKey(_typeid))
                continue;

            InterMsg.InterItemDef _item = InterClient.mItemDesp2[_typeid];

            UtilItemParam _p = new UtilItemParam();
            _p.mParent = award_grid.transform;
            _p.mTypeID = _typeid;
            _p.mZipNum = _num;
            Global.uiMsgReceive.CreatPubItem(_p);
        }
        // The grid lays out the new items on its next update.
        award_grid.repositionNow = true;
    }

    /// <summary>
    /// 进入挑战
    /// </summary>
    public void EnterClick()
    {
         SystemOpenUtil.OpenPanel(123800, null);
     }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
