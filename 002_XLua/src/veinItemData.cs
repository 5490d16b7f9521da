/*
 * Shows one vein entry as a clickable card. SetInfo loads the star pulse record and derives the
 * progress fill, icon, background and lock overlay from it. A click broadcasts the entry's type
 * through the message dispatcher, and Awake wires that click up.
 */
using UnityEngine;

public class veinItemData : MonoBehaviour
{
    public GameObject item_go;
    public UILabel name_lbl;
    public UISprite slider_spr;
    public UISprite icon_spr;
    public GameObject lock_go;

    private StarPulseDB DB;

    private int allLv = 1;

    private int _type;

    public void ItemClick(GameObject go)
    {
        // The type sent here is the digit taken from the record id in SetInfo, so clicks before
        // SetInfo send 0.
        AllaNor.MsgDispatch.SendMsg("Vein_ClickItem", _type, false);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void SetSlider(float max, float have)
    {
        // For example, 5 of 10 gives a fill of 0.5. A max of 0 yields a non-finite float.
        float val = have / max;
        slider_spr.fillAmount = val;
    }

    void SetName(string name)
    {
        name_lbl.text = Global.GetTip(
            "VEIN_LV", DB._chapter_name, DB._nowlv);
    }

    void SetIcon(int type)
    {
        string str = "";
        switch(type)
        {
            case 1:
                str = "img_chongmai";
                break;
            case 2:
                str = "img_jsjm_rm";
                break;
            case 3:
                str = "img_jsjm_dm";
                break;
            case 4:
                str = "img_jsjm_yangwm";
                break;
            case 5:
                str = "img_jsjm_yinwm";
                break;
        }
        // Types outside 1 to 5 leave the sprite name empty.
        icon_spr.spriteName = str;
    }

    void SetBg(int i)
    {
        UISprite bg = item_go.GetComponent<UISprite>();
        string str = "img_jsjm_jmd";
        // Type 3, for example, yields "img_jsjm_jmd3".
        bg.spriteName = str + i;
    }

    void SetLock()
    {
        // Locked when the character's level is below the required level, or when the required
        // multiple exceeds the total level passed to SetInfo.
        bool isShow = Global.mInterClient.mMainCharacter
            .mLevel < DB._need_level
            || DB._need_multiple > allLv;
        lock_go.SetActive(isShow);
    }

    private void Awake()
    {
        UIEventListener.Get(item_go).onClick = ItemClick;
    }

    public void SetInfo(int param, int _allLv)
    {
        allLv = _allLv;
        DB = JsonDB.Get_StarPulseDB(param);
        // 穿参数错误
        if (DB == null) return;

        // The id's decimal text must have at least nine digits. For id 100120305, the characters
        // at index 7 and 8 give "05", so the filled count is 5.
        SetSlider(DB._max_hole, int.Parse(DB._id.ToString().Substring(7, 2)));

        SetName(DB._chapter_name);

        // For that same id, the character at index 4 is "2", which picks the icon and the
        // background.
        _type = int.Parse(DB._id.ToString().Substring(4, 1));
        SetIcon(_type);

        SetBg(_type);

        SetLock();
    }
}
