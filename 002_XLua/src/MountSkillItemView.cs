/*
 * Shows one mount skill slot in a Unity view. SetInfo stores the skill node and looks up its skill
 * id in the skill config table. It then builds or refreshes an item display under bg_spr, and
 * clicking that item's background opens the skill tips. Awake wires both add_go and the background
 * to AddClick, which opens a panel when clicking is allowed and plays the sound either way.
 */
using UnityEngine;

public class MountSkillItemView : MonoBehaviour
{
    private Mount.skillNode info;
    public GameObject add_go;
    public UISprite bg_spr;
    public UILabel Name_lbl;
    public int Skillcount;
    public bool isCanClick = true;

    public void SetAddGo(bool isShow)
    {
        add_go.SetActive(isShow);
    }

    private void SetItem(int id)
    {
        MountSkillCfgDB mountskill = JsonDB.Get_MountSkillCfgDB(id);
        if (mountskill != null)
        {
            // The config's _describe value is used as the key into the item table. If that key is
            // missing, or _skillIcon is not an integer, nothing is built and the name label stays
            // as it was.
            if (JsonDB.itemdefDBDict.ContainsKey(mountskill._describe))
            {
                int skillIconId;
                if (int.TryParse(mountskill._skillIcon, out skillIconId))
                {
                    CreatItem(bg_spr.transform, JsonDB.itemdefDBDict[mountskill._describe]._item_id, skillIconId, mountskill._skillName, mountskill._skillDesc, mountskill._level);
                    this.Name_lbl.gameObject.AFHide();

                }
            }
        }
        else
        {
            // Only a missing skill config shows the name label and logs the id.
            Name_lbl.gameObject.AFShow();
            LoggerHelper.Info("没有技能   -->" + id);
        }
    }

    private void SetQuailty(int num)
    {
        bg_spr.spriteName = EquipUtil.GetQualityBgSprName(num);
    }

    public void OnClickIcon()
    {

    }

    private string SetLv(int lv)
    {
        return StringHelper.BuildString("Lv.", lv);
    }

    private void CreatItem(Transform parent, int itemId, int skillIconId = 0, string skillName = "", string desc = "", int skillLv = 0)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = parent;
        param.mTypeID = itemId;
        param.ShowQualityBg = true;
        param.mLocalScale = new Vector3(0.88f, 0.88f, 0.88f);
        // The handler captures the skill arguments. It reads Skillcount when clicked, so the count
        // from the latest SetInfo is used.
        param.BgClick = (PubItemView view) =>
        {
            Global.OpenSkillTips(skillIconId, 2, this.Skillcount, skillLv, null, skillName, desc);
        };
        // An existing first child is refilled instead, so repeated SetInfo calls do not stack item
        // views. That child must carry a PubItemView.
        if (parent.childCount > 0)
            parent.GetChild(0).GetComponent<PubItemView>().Create(param);
        else
            Global.uiMsgReceive.CreatPubItem(param);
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

    private void AddUIListeners()
    {
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(this.bg_spr.gameObject).onClick = AddClick;

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }

    public void SetInfo(Mount.skillNode info, int _count = 0, bool _isCanClick = true)
    {
        this.Skillcount = _count;
        this.isCanClick = _isCanClick;
        // A null info keeps the previous node and display, but the count and click flag are still
        // updated.
        if (info != null)
        {
            this.info = info;
            this.SetItem(info.nSkillId);
        }
    }

    public void AddClick(GameObject go)
    {
        // isCanClick gates only the panel; the sound plays regardless.
        if (isCanClick)
            SystemOpenUtil.OpenPanel(123502, null);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
