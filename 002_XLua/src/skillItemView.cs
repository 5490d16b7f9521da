/*
 * Shows one skill icon: SetInfo parses the id, scans the skilldef table for the first row with
 * that _skill_id and takes its icon and name. A click sends "SeitchSkillItemClick" with this item
 * so a listener can read GetId and GetName.
 */
using DataLibrary;
using UnityEngine;
using AllaNor;

public class skillItemView : MonoBehaviour
{

    private int skillId;
    public GameObject kuang_go;
    public UISprite skillIcon_spr;
    private string skillName = "";
    public void SetInfo(string str)
    {
        skillId = int.Parse(str);
        foreach (skilldefDB db in JsonDB.skilldefDBDict.Values)
        {
            if (db._skill_id == skillId)
            {
                skillIcon_spr.spriteName = db._t_icon;
                skillName = db._t_name;
                break;
            }
        }
        // Falls back to a fixed icon when the current sprite name is missing from the atlas; with
        // no matching row, the previous sprite name and skill name are kept.
        if (skillIcon_spr.GetAtlasSprite() == null)
        {
            skillIcon_spr.spriteName = "img_jnicon1";
        }
    }
    public string GetName()
    {
        return skillName;
    }
    public int GetId()
    {
        return skillId;
    }
    void Awake()
    {

        AddUIListeners();

    }

    void AddUIListeners()
    {
        UIEventListener.Get(kuang_go).onClick = KuangClick;
    }

    // 添加事件监听
    void AddListeners()
    {

    }
    // 移除事件监听
    void RemoveListeners()
    {


    }


    public void KuangClick(GameObject go)
    {
        PlaySound();
        MsgDispatch.SendMsg("SeitchSkillItemClick", this);

    }

    /// <summary>
    /// 按钮点击音效 
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
