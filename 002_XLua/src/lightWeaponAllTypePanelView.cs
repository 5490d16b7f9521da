/*
 * Popup listing attribute totals. Init takes a Dictionary<int,int> of attribute type to value and
 * writes one label per entry, reusing item_tf's children in order and cloning attri_lbl for
 * extras. It then re-lays the grid and resets the scroll view. Awake sets up the shared
 * background, whose close callback closes "lightweaponalltypepanel".
 */
using System.Collections.Generic;
using System.Timers;

using UnityEngine;

using AllaNor;
using DataLibrary;



public class lightWeaponAllTypePanelView : CustomBehavior
{
    public Transform bg_tf;
    public Transform power_tf;
    public UILabel tip_lbl;
    public UILabel attri_lbl;
    public UIScrollView item_sv;
    public Transform item_tf;
    

    public override void Init(object param)
    {
        int idx = 0;
        // Labels left over from a larger earlier call are not cleared. With 5 children and 3
        // entries, the first 3 are rewritten and the other 2 keep their old text.
        foreach (System.Collections.Generic.KeyValuePair<int,int> item in param as Dictionary<int,int>)
        {
            UILabel attri=null;
            if (idx < item_tf.childCount)
                attri=item_tf.GetChild(idx).GetComponent<UILabel>();
            else
                attri=Global.AddWidget<UILabel>(item_tf, attri_lbl.gameObject);
            int type = item.Key;
            int value = item.Value; 
            string typeName = Global.GetDBAttriTypeName(type);
            typeName = Global.GetAttributeNameWithSpace(type, false, Global.mInterClient.mMainCharacter.mJob, true, false);
            string numStr = Global.GetAttributeNum(type, value,false, 2);
            // The name and value get separate colour tags, three spaces apart.
            attri.text = "[705446]" + typeName + "[-]   [bf7030]" + numStr;
            idx += 1;
        }
        // Repositioning runs after every label exists so newly cloned ones are laid out, and the
        // scroll view then returns to its start.
        item_tf.GetComponent<UIGrid>().Reposition();
        item_sv.ResetPosition();
    }

    #region 界面事件

    private void AddUIListeners()
    {
    }
    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    private void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("F_A_A_P_D_11361"), bg_tf, () => { OnClickClose(); }, PubBgPrefabType.BgType1, 673, 395);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void OnClickClose()
    {
        UIManager.GetInstance().Close("lightweaponalltypepanel");
    }

    void Awake()
    {
        SetBg();
        ///界面监听
        AddUIListeners();

        /// 事件监听
        AddListeners();
    }



    void OnDestroy()
    {
        /// 事件监听
        RemoveListeners();
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
