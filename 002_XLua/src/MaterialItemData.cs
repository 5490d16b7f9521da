/*
 * Shows one fusion record as a cell in a material-merge list, with how many merges the player can
 * afford. SetData resets the cell, stores the record and fills the quality frame, name and icon.
 * Equip-type records use the record's own fields and hide the count row; other records look up
 * their merge result item and show the count. ComputeMergeNum then writes the count and toggles
 * the red point, and runs again whenever message 1000003 reports an item change. Clicking the
 * background sends the cell itself as a message payload.
 */
using System.Collections.Generic;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class MaterialItemData : MonoBehaviour
{
    public GameObject makeNum_go;
    public UIButton bg_btn;
    public GameObject redPoint_go;
    public UISprite iconQuality_spr;
    public UITexture icon_tex;
    public UILabel name_lbl;
    public UILabel num_lbl;

    public FusionSystemDB FusionDB
    {
        get { return fusionDB; }
    }

    public void BgClick()
    {
        // Passing this lets the receiver read the clicked record through FusionDB.
        MsgDispatch.SendMsg("MaterialSystemLogic_CLICK_MAT_ITEM", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Blanks every widget so the cell shows an empty state until SetData runs.
        Reset();
        // Paired with the removal in OnDestroy so that a destroyed cell stops receiving item
        // changes.
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    private void Reset()
    {
        iconQuality_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
        UITextureManager.Instance.ClearTexture(icon_tex);
        name_lbl.text = "";
        num_lbl.text = "";
        GameObjectExpand.AFHide(redPoint_go);
        GameObjectExpand.AFHide(makeNum_go);
    }

    private void Process_Item_Change(object param)
    {
        Dictionary<string, int> paramSet = param as Dictionary<string, int>;
        if (null != paramSet && null != fusionDB)
        {
            // Changes flagged with clientmsg 1 are ignored; the indexer throws if "clientmsg" or
            // "typeID" is missing from the dictionary.
            int clientMsg = paramSet["clientmsg"];
            if (clientMsg != 1)
            {
                int typeID = paramSet["typeID"];
                // This dereferences fusionDB, so changes that arrive before SetData has run with a
                // non-null record are skipped above.
                if (
                    !ModelManager.Instance.Get<MaterialSystemLogic>()
                        .IsEquipType(fusionDB._type))
                {
                    ComputeMergeNum();
                }
                else
                {
                    // For equip-type records, only changes to normal equipment trigger a recount.
                    if (InterItemDef.IsNormalEquip(typeID))
                        ComputeMergeNum();
                }
            }
        }
    }

    /// <summary>
    /// Stays null until SetData runs. ComputeMergeNum dereferences it without a check, so the
    /// record must be set before any recount.
    /// </summary>
    private FusionSystemDB fusionDB = null;

    public void SetData(FusionSystemDB fusionDB)
    {
        // Reset runs before the null check, so SetData(null) leaves a blank cell and returns
        // early.
        Reset();
        this.fusionDB = fusionDB;
        if (fusionDB == null)
        {
            LoggerHelper.Debug("MaterialItemData.SetData，fusionDB为空", null, false);
            return;
        }

        if (ModelManager.Instance.Get<MaterialSystemLogic>().IsEquipType(fusionDB._type))
        {
            GameObjectExpand.AFHide(makeNum_go);

            EquipUtil.SetItemQua(iconQuality_spr, fusionDB._quality, 68);
            name_lbl.text = fusionDB._name;
            if (icon_tex != null)
            {
                UITextureParam param = new UITextureParam(icon_tex.gameObject);
                param.texturePath = AssetsManager.data_GoodIconPath + fusionDB._icon;
                param.texture = icon_tex;
                UITextureManager.Instance.LoadTexture(param, true);
            }

            // With no count row shown, the name sits at y 0 rather than at the y 17 used in the
            // other branch.
            name_lbl.transform.localPosition = new Vector3(1, 0, 0);
        }
        else
        {
            GameObjectExpand.AFShow(makeNum_go);
            InterItemDef outValue;
            // If the merge id is not in the table, the quality frame and name keep the values
            // Reset gave them.
            if (InterClient.mItemDesp2.TryGetValue(fusionDB._mergeID, out outValue))
            {
                EquipUtil.SetItemQua(iconQuality_spr, outValue._DB._quality, 68);
                name_lbl.text = StringHelper.BuildString(
                    EquipUtil.GetEffectLabelColor(outValue._DB._quality), outValue._DB._name, "[-]");
                if (icon_tex != null)
                {
                    UITextureParam param = new UITextureParam(icon_tex.gameObject);
                    param.texturePath = AssetsManager.data_GoodIconPath + outValue._DB._icon_id;
                    param.texture = icon_tex;
                    UITextureManager.Instance.LoadTexture(param, true);
                }
            }

            name_lbl.transform.localPosition = new Vector3(1, 17, 0);
        }

        ComputeMergeNum();
    }

    private void ComputeMergeNum()
    {
        int num = 1;
        int numTmp = 0;
        if (!ModelManager.Instance.Get<MaterialSystemLogic>().IsEquipType(fusionDB._type))
        {
            // Only the first non-resource consume entry is counted. For example, 7 in the bag and
            // a cost of 3 gives 7 / 3 = 2, shown in the enough colour; a cost of 0 is treated as
            // 1. If every entry is a resource, the label stays empty.
            for (int i = 0; i < fusionDB._consume.Length; i++)
            {
                int key = fusionDB._consume[i]._key;
                int value = fusionDB._consume[i]._value;
                if (!InterItemDef.IsResourcesItem(key))
                {
                    int nItemNumInBag = InterItemDef.GetItemNumInBag(key);
                    num = value == 0 ? 1 : value;
                    numTmp = nItemNumInBag / num;
                    string numColor = ColorFormatHelper.GetEnoughColorHex(false, true);
                    if (numTmp > 0)
                    {
                        numColor = ColorFormatHelper.GetEnoughColorHex(true, true);
                    }

                    num_lbl.text = StringHelper.BuildString(numColor, numTmp, "[-]");
                    break;
                }
            }
        }
        else
        {
            // Each equipment merge takes three matching bag items, so 8 matches gives 8 / 3 = 2.
            num = 3;
            List<int> resultList = new List<int>();
            MaterialSystemLogic logic = ModelManager.Instance.Get<MaterialSystemLogic>();

            for (int i = 0; i < fusionDB._mergePhase.Length; i++)
            {
                // Phases are tried in order. The loop stops at the first phase that allows at
                // least one merge; otherwise numTmp keeps the result of the last phase that had a
                // record.
                FusionSystemDB resultDB = JsonDB.Get_FusionSystemDB(fusionDB._mergePhase[i]._value);
                if (null != resultDB)
                {
                    // _jobLimit 1 selects the female filter, and the x, y and z of _condition
                    // supply the byte type, esbyte and quality passed to the bag query.
                    bool isFemale = resultDB._jobLimit == 1 ? true : false;
                    int byteType = (int)resultDB._condition.x;
                    int esbyte = (int)resultDB._condition.y;
                    int quality = (int)resultDB._condition.z;
                    numTmp = logic.GetEquipBagItemList(byteType, esbyte, quality, isFemale, resultList).Count / num;
                    if (numTmp > 0)
                    {
                        break;
                    }
                }
            }
        }
        // The red point shows only when at least one merge is possible; numTmp stays 0 when no
        // entry qualifies.
        redPoint_go.SetActive(numTmp >= 1);
    }

}
