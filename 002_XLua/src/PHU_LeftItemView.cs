/*
 * Left-list cell for one floor config, showing its picture, name, floor label and level range. A
 * click broadcasts RefreshRightListShow and RefreshClickState with this cell's Id. Every cell
 * shows its selection icon only when the broadcast id equals its own, so one marker is on at a
 * time.
 */
using AllaNor;
using UnityEngine;

public class PHU_LeftItemView : MonoBehaviour
{
    public UISprite bg_spr;

    public UISprite tuiJianIcon_spr;

    public UISprite selectStateIcon_spr;

    public UILabel mapName_lbl;

    public UILabel ceng_lbl;

    public UILabel levelRange_lbl;

    public UIDragScrollView ItemDragSv;

    private int Id;

    public const string refreshClickState = "RefreshClickState";

    private DiGongGuaJiCfgDB selfData;

    private void AddUIListeners()
    {
        UIEventListener.Get(ItemDragSv.gameObject).onClick = ClickSelf;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(refreshClickState, RefreshClickState);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(refreshClickState, RefreshClickState);
    }

    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// data defaults to null but is read at once, so callers must pass it. A recommended cell marks
    /// itself selected through a direct call, which leaves other cells untouched.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView, DiGongGuaJiCfgDB data = null, int id = 0, bool recommendedIs = false)
    {
        ItemDragSv.scrollView = uIScrollView;
        selfData = data;
        bg_spr.spriteName = data._pic;
        mapName_lbl.text = data._name;
        Id = id;
        ceng_lbl.text = Global.GetTip("PHU_CengL", StringHelper.NumberToCharacter(Id));
        levelRange_lbl.text = Global.GetTip("PHU_LevelRangeL", data._levelRange._key, data._levelRange._value);
        selectStateIcon_spr.gameObject.SetActive(false);
        tuiJianIcon_spr.gameObject.SetActive(recommendedIs);
        if (recommendedIs)
        {
            RefreshClickState(Id);
        }
    }

    private void ClickSelf(GameObject go)
    {
        MsgDispatch.SendMsg("RefreshRightListShow", Id);
        MsgDispatch.SendMsg(refreshClickState, Id);
    }

    /// <summary>
    /// Non-numeric params are ignored and leave the icon as it is.
    /// </summary>
    private void RefreshClickState(object param)
    {
        if (int.TryParse(param.ToString(), out var result))
        {
            selectStateIcon_spr.gameObject.SetActive(Id == result);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
