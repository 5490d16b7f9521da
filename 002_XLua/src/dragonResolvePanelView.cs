/*
 * Runs a selection panel where each of five type entries toggles its own checkmark object, and the
 * checked type indices are collected in a list. Awake wires the click handlers, fills the
 * checkmark array and requests the shared background, whose callback closes the panel. Each type
 * click flips that checkmark and adds or removes its index so the list matches what is shown. The
 * confirm click sends the collected list through Send_HandleBead and then closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using ObnoRio;
using XLua;
using DataLibrary;

[Hotfix]
public class dragonResolvePanelView : MonoBehaviour
{
    public GameObject sure_go;
    public Transform bg_tf;
    public GameObject type0_go;
    public GameObject type0Gou_go;
    public GameObject type1_go;
    public GameObject type1Gou_go;
    public GameObject type2_go;
    public GameObject type2Gou_go;
    public GameObject type3_go;
    public GameObject type3Gou_go;
    public GameObject type4_go;
    public GameObject type4Gou_go;

    /// <summary>
    /// Holds the indices 0–4 of the checked types in the order they were checked, and is sent
    /// unchanged on confirm.
    /// </summary>
    List<int> qualityList = new List<int>();
    /// <summary>
    /// The slot number equals the type index passed to OnClickSelectType, so gouArr[2] is the
    /// checkmark for type2_go.
    /// </summary>
    GameObject[] gouArr = new GameObject[5];

    void SetBg()
    {

        // Uses the tip text as the title, parents the background under bg_tf, and passes
        // OnClickClose as its callback. The values 410 and 524 are passed through as they stand.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("S_D_Q_TIP"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 410, 524);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("dragonresolvepanel");
    }

    void InitArr()
    {
        gouArr[0] = type0Gou_go;
        gouArr[1] = type1Gou_go;
        gouArr[2] = type2Gou_go;
        gouArr[3] = type3Gou_go;
        gouArr[4] = type4Gou_go;
    }

    void OnClickSelectType(int index)
    {
        // Flips the checkmark first and then reads activeSelf back to choose add or remove. For
        // example, clicking type 2 twice adds 2 and then removes it, so no index is ever listed
        // twice.
        gouArr[index].SetActive(!gouArr[index].activeSelf);

        if (gouArr[index].activeSelf)
        {
            qualityList.Add(index);
        }
        else
        {
            qualityList.Remove(index);
        }
    }

    void AddUIListeners()
    {

        UIEventListener.Get(type0_go).onClick = Type0Click;

        UIEventListener.Get(type1_go).onClick = Type1Click;

        UIEventListener.Get(type2_go).onClick = Type2Click;

        UIEventListener.Get(type3_go).onClick = Type3Click;

        UIEventListener.Get(type4_go).onClick = Type4Click;

        UIEventListener.Get(sure_go).onClick = SureClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Fills gouArr during Awake, so it is ready before any click can index it.
        InitArr();

        SetBg();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void SureClick(GameObject go)
    {
        // Sends whatever is checked, including an empty list when nothing is selected. The panel
        // closes only after the request is sent.
        ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(4, qualityList, 0);
        OnClickClose();
        PlaySound();
    }

    public void Type0Click(GameObject go)
    {
        OnClickSelectType(0);
        PlaySound();
    }

    public void Type1Click(GameObject go)
    {
        OnClickSelectType(1);
        PlaySound();
    }

    public void Type2Click(GameObject go)
    {
        OnClickSelectType(2);
        PlaySound();
    }

    public void Type3Click(GameObject go)
    {
        OnClickSelectType(3);
        PlaySound();
    }

    public void Type4Click(GameObject go)
    {
        OnClickSelectType(4);
        PlaySound();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
