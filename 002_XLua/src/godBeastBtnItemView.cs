/*
 * Tab button for one god beast type: SetType fixes its type once and sets the name from a tip key,
 * clicks broadcast the button so a listener can select it, and red point updates apply only when
 * they match the type.
 */
using UnityEngine;
using AllaNor;

public class godBeastBtnItemView : MonoBehaviour
{
    private UnityEngine.Color selectCol;
    private UnityEngine.Color unSelectCol;

    private string selectStr = "img_ss_yq2";
    private string unSelectStr = "img_ss_yq1";


    public UILabel name_lbl;
    public UISprite bg_spr;
    public GameObject redPoint_go;

    private int mType = -1;

    private void OnClickItem(GameObject go)
    {
        MsgDispatch.SendMsg("Beast_SelectItem",this);
        PlaySound();
    }

    public void SetRpInfo(GodBeast.SingleRedPoint rpInfo)
    {
        // Red point data for another type is ignored; state 1 shows the dot, any other state hides
        // it.
        if (mType != rpInfo.tp)
            return;

        redPoint_go.SetActive(rpInfo.state == 1);
    }

    public void SetType(int index)
    {

        // Only the first call takes effect, since mType starts at -1; later calls keep the
        // original type.
        if (mType < 0)
        {
            mType = index;
            name_lbl.text = Global.GetTip( StringHelper.BuildString("BEAST_TYPE_", mType.ToString()));
        }
    }

    public void UnSelectUI()
    {
        name_lbl.color = unSelectCol;
        bg_spr.spriteName = unSelectStr;
        // Resizes the background to the swapped sprite's native size.
        bg_spr.MakePixelPerfect();
    }

    public void SelectUI()
    {
        name_lbl.color = selectCol;
        bg_spr.spriteName = selectStr;
        bg_spr.MakePixelPerfect();
    }

    public int GetType()
    {
        return mType;
    }

    void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = OnClickItem;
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

        // Colors are built here, so SelectUI and UnSelectUI rely on Awake having run.
        selectCol = AFUtil.BuildColor(255f, 254f, 239f, 255f);
        unSelectCol = AFUtil.BuildColor(255f, 255f, 255f, 255f);

    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
