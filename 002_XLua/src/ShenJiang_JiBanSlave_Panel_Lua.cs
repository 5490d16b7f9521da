/*
 * Two list item views for the hero bond screen. JiBanAttrItemView writes a stat's name and its
 * value with a leading '+' into two labels. JiBanSlaveItemView shows a hero's portrait and quality
 * background and greys the portrait when the player does not own that hero. Ownership is read from
 * the ShenJiangSystemViewData model, which is fetched again on each SetInfo.
 */
using AllaNor;
using UnityEngine;
using DataLibrary;

public class JiBanAttrItemView : MonoBehaviour
{
    //属性数值

    public UILabel attrValue_lbl;

    public UILabel attrName_lbl;


    //添加界面监听
    private void AddUIListeners()
    {
    }

    //添加监听
    private void AddListeners()
    {
    }

    //移除监听
    private void RemoveListeners()
    {
    }

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Both the name and the value text come from Global by stat id, so the raw number is formatted
    /// the way that stat needs.
    /// </summary>
    public void SetInfo(int _name, int _value)
    {
        attrName_lbl.text = Global.GetAttributeName(_name);
        attrValue_lbl.text = StringHelper.BuildString(
            "+",
          Global.GetAttributeNum(_name, _value));
    }

    /// <summary>
    /// Same as SetInfo but takes a long value, colors the name white and moves the value label to x
    /// 67.
    /// </summary>
    public void NextSetInfo(int _name, long _value)
    {
        attrName_lbl.text = Global.GetAttributeName(_name);
        attrName_lbl.color = new Color( 1,1,1);
        attrValue_lbl.text = StringHelper.BuildString(
            "+",
          Global.GetAttributeNum(_name, _value));
        attrValue_lbl.transform.AFSetX(67);
    }

    //播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class JiBanSlaveItemView : MonoBehaviour
{
    //兵种头像

    public UISprite slaveTx_spr;

    public UITexture spirte_IconTex;

    public UISprite Bg_spr;

    int slaveId;

    /// <summary>
    /// Config row for the hero. SetInfo reads _quality from it with no null check, so the id must
    /// have a row.
    /// </summary>
    public pet_baseDB pet_BaseDB;

    public ShenJiangData shenjiangData;

    ShenJiangSystemViewData petModel;

    public Slave.FetterStarNode slaveNode;

    //添加界面监听
    private void AddUIListeners()
    {

    }

    //添加监听
    private void AddListeners()
    {


    }

    //移除监听
    private void RemoveListeners()
    {

    }

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// shenjiangData is replaced when the id is present and cleared otherwise; a null value
    /// counts as not owned.
    /// </summary>
    public void SetInfo(int _slaveId, Slave.FetterStarNode _slaveNode)
    {
        slaveId = _slaveId;
        slaveNode = _slaveNode;
        petModel = ModelManager.Instance.Get<ShenJiangSystemViewData>();

        if (petModel.ShenJiangDataDict.ContainsKey(slaveId))
        {
            shenjiangData = petModel.ShenJiangDataDict[slaveId];
        }
        else
        {
            shenjiangData = null;
        }

        pet_BaseDB = JsonDB.Get_pet_baseDB(slaveId);

        SetTx();

        if (shenjiangData == null || shenjiangData.sSlaveInfo == null)
        {
            ChangeTxColor(true);
        }
        else
        {
            ChangeTxColor(false);
        }

        Bg_spr.spriteName = EquipUtil.GetQualityBgSprName(pet_BaseDB._quality);

    }

    /// <summary>
    /// Returns 1 when owned, meaning the data exists and its sSlaveInfo is set, and 0 otherwise.
    /// This matches the grey state chosen in SetInfo.
    /// </summary>
    public int GetItemIsHave()
    {
        if (shenjiangData == null || shenjiangData.sSlaveInfo == null)
        {
            return 0;
        }
        return 1;
    }

    private void SetTx()
    {
        DynamicIconAtlasManager._instance.SetSprite(pet_BaseDB._iconID, slaveTx_spr);
    }

    /// <summary>
    /// True greys the portrait and false restores it.
    /// </summary>
    public void ChangeTxColor(bool _isGay)
    {
        Global.SetGrey(slaveTx_spr, _isGay);
    }

    //播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
