/*
 * Shows another character's equipment and 3D model. Awake takes a pooled model viewer under
 * modelParent_tf. Init, given a non-null ghost, creates one slot widget per entry of EquipPos and
 * fills the slots from the ghost's info items and talisman. It then loads the clothed model from
 * the ghost's job, gender, cloth, weapon and wing.
 */
using InterMsg;
using System.Collections.Generic;
using UnityEngine;

public class OtherEquipsPrefabData : MonoBehaviour
{
    public Transform modelParent_tf;
    public GameObject equip_go;
    public GameObject equipItem_pre;

    /// <summary>
    /// The i-th position goes under the i-th child of equip_go, so equip_go needs at least 12
    /// children.
    /// </summary>
    private int[] EquipPos = new int[] {
            -4,
            -8,
            -6,
            -12,
            -10,
            -14,
            -18,
            -16,
            -22,
            -20,
            -28,
            -34,
        };

    public UI3DModel ui3DModel;

    /// <summary>
    /// Keyed by slot position. Add throws on a duplicate key, so a second Init on the same instance
    /// throws.
    /// </summary>
    private Dictionary<int, OtherEquipsItemData> cacheEquips = new Dictionary<int, OtherEquipsItemData>();

    [HideInInspector] public InterGhost mIg;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
    }

    public void Init(InterGhost ig)
    {
        // A null ghost is ignored, leaving no slots and no model.
        if (ig != null)
        {
            mIg = ig;
            CreateEquip();
            ShowModel();
        }
    }

    /// <summary>
    /// 创建装备栏
    /// </summary>
    private void CreateEquip()
    {
        for (int i = 0; i < EquipPos.Length; i++)
        {
            int pos = EquipPos[i];
            OtherEquipsItemData oei = Global.AddWidget<OtherEquipsItemData>(equip_go.transform.GetChild(i), equipItem_pre);
            oei.gameObject.name = pos.ToString();
            oei.InitPos(pos);
            cacheEquips.Add(pos, oei);
        }
        foreach (var endValue in mIg.mInfoItems)
        {
            int key = (int)endValue.Key;
            InterItem interItem = endValue.Value as InterItem;
            OtherEquipsItemData temp;
            // Info items whose key matches no slot position are skipped.
            if(cacheEquips.TryGetValue(key,out temp))
            {
                temp.SetEquipInfo(interItem, (int)mIg.mID);
            }
        }
        OtherEquipsItemData oeid;
        // Slot -28 is always refilled with a new item holding only the talisman type id, replacing
        // any info item set for that key.
        if(cacheEquips.TryGetValue(-28,out oeid))
        {
            InterItem ii = new InterItem();
            ii.mTypeID = mIg.GetTalismanItemID();
            oeid.SetEquipInfo(ii,(int)mIg.mID);
        }
    }

    private void ShowModel()
    {
        if (ui3DModel != null)
        {
            var param = new PlayerSculptParam();
            param.job = mIg.mGhostJob;
            param.gender = mIg.mGhostGender;
            param.clothID = mIg.mCloth;
            param.lWeaponID = mIg.mWeapon;
            param.wingID = mIg.mWing;
            param.systemUId = 3003;
            // The model is centred on the UISprite attached to modelParent_tf.
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadClothModel(param);
        }
    }
}
