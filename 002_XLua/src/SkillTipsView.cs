/*
 * Shows a tooltip for a skill or buff. Init unpacks a string-keyed dictionary and passes its
 * values to SetPanel. For type 3, SetPanel takes the icon, name and description from a buff table
 * entry; for other types it takes the icon, name, description and level text from an item
 * definition. It then moves the panel to a spot chosen by skill type and slot count. Close asks
 * the UI manager to close the panel registered as "skilltips".
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillTipsView : CustomBehavior
{
    public UISprite bg_spr;
    public UITexture skillIcon_spr;
    public UILabel skillName_lbl;
    public UILabel skillLv_lbl;
    public UILabel skillDes_lbl;
    public GameObject mObj;

    void Awake()
    {
        AddListeners();
    }

    private void AddUIListeners()
    {
       
    }

    private void AddListeners()
    {
       
    }

    private void RemoveListeners()
    {
       
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        Dictionary<string, object> _data = param as Dictionary<string, object>;
        mObj.AFShow();
        LoggerHelper.Debug("打开技能详情页面");
        string _name = "";
        string _desc = "";
        // Name and description are optional and default to "". The five keys read below are
        // required, and a missing one throws.
        if (_data.ContainsKey("SkillName"))
        {
            _name = _data["SkillName"].ToString();
        }
        if (_data.ContainsKey("SkillDesc"))
        {
            _desc = _data["SkillDesc"].ToString();
        }

        SetPanel(int.Parse(_data["SkillID"].ToString()),
            int.Parse(_data["SkillLv"].ToString()), _data["SkillValue"],
            int.Parse(_data["SkillType"].ToString()), int.Parse(_data["SkillCount"].ToString()), _name, _desc);
    }

    /// <summary>
    /// 设置界面，_skillType：1、圣剑技能；2、神宠技能
    /// </summary>
    /// <param name="_skillId"></param>
    /// <param name="_lv"></param>
    /// <param name="_value">数组</param>
    /// <param name="_skillType"></param>
    /// <param name="_skillCount"></param>
    public void SetPanel(int _skillId, int _lv, object _value = null, int _skillType = 0, int _skillCount = 0,
        string _skillName = "", string _skillDesc = "")
    {
        if (_skillType == 3)
        {
            buff_msgDB _buffDB = JsonDB.Get_buff_msgDB(_skillId);

            if (_buffDB != null)
            {

                UITextureParam _uITextureParam = new UITextureParam(skillIcon_spr.gameObject);
                skillIcon_spr.name = _buffDB._icon.ToString();
                _uITextureParam.texturePath = AssetsManager.data_GoodIconPath + _buffDB._icon;
                _uITextureParam.texture = skillIcon_spr;
                UITextureManager.Instance.LoadTexture(_uITextureParam, true);
                skillName_lbl.text = _buffDB._name;
                skillDes_lbl.text = _buffDB._desc;
            }
            // The level line is always cleared for buffs. If no buff entry is found, the icon,
            // name and description keep whatever the previous showing set.
            skillLv_lbl.text = "";
        }
        else
        {
            int _imgId = _skillId;
            string name = _skillName;
            string desc = _skillDesc;
            int need_lv = 0;
            itemdefDB db = JsonDB.Get_itemdefDB(_skillId);
            // Table values replace the passed-in name and description only when they are
            // non-empty. Without an entry, the skill id itself is used as the icon id.
            if (db != null)
            {
                _imgId = db._icon_id;
                if (!string.IsNullOrEmpty(db._name))
                {
                    name = db._name;
                }
                if (!string.IsNullOrEmpty(db._desp))
                {
                    desc = db._desp;
                }
                need_lv = db._need_level;
            }
            UITextureParam param = new UITextureParam(skillIcon_spr.gameObject);
            skillIcon_spr.name = _imgId.ToString();
            param.texturePath = AssetsManager.data_GoodIconPath + _imgId;
            param.texture = skillIcon_spr;
            UITextureManager.Instance.LoadTexture(param, true);
            skillName_lbl.text = name;
            // When _lv is 0, the item's required level is shown instead, or 0 if no item entry was
            // found.
            if (_lv == 0)
                _lv = need_lv;
            if (_value == null)
            {
                skillDes_lbl.text = desc;
            }
            else
            {
                // The value must be a string array here; any other non-null type makes the cast
                // throw.
                skillDes_lbl.text = StringHelper.ReplaceDesc(desc, (string[])_value);
            }
            skillLv_lbl.text = Global.GetTip("TIP_GODSKILL_ATTRLEVEL",_lv);
        }

        #region 位置摆放
        //技能详情位置摆放
        //Pos(288,-143)  skillType=0
        if (_skillType == 0)
        {
            // Types other than 0 to 3 match no branch below and leave the panel's position
            // unchanged.
            this.transform.AFSetXY(288, -143);
        }
        else if (_skillType == 1)
        {
            // Slots alternate between two rows, y -245 and y -148; counts outside 0 to 4 leave the
            // panel where it was.
            switch (_skillCount)
            {
                case 0:
                    this.transform.AFSetXY(-28, -245);
                    break;
                case 1:
                    this.transform.AFSetXY(53, -148);
                    break;
                case 2:
                    this.transform.AFSetXY(130, -245);
                    break;
                case 3:
                    this.transform.AFSetXY(214, -148);
                    break;
                case 4:
                    this.transform.AFSetXY(293, -245);
                    break;
            }

        }
        else if (_skillType == 2)
        {
            // Each slot steps 77 units right from -17; for example, count 3 gives x = -17 + 231 =
            // 214.
            this.transform.AFSetXY(-17 + 77 * _skillCount, -246);
        }
        else if (_skillType == 3)
        {
            this.transform.AFSetXY(-130, 130);
        }
        #endregion
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void Close()
    {
        UIManager.GetInstance().Close("skilltips");
    }
}
