/*
 * Shows one mount equipment slot in a Unity view and can equip the best matching item for that
 * slot. Init builds the slot's item display under item_tf. DressEquip works out the slot index
 * from the name of the clicked object's parent and maps it to an equipment sub-type. It then scans
 * the main character's horse equipment bag and sends a request to use the strongest item that
 * fits.
 */
using UnityEngine;
using InterMsg;


public class MountEquipView : MonoBehaviour
{
    public Transform item_tf;
    public GameObject add_go;
    public GameObject use_go;
    public GameObject upIcon_go;
    public UISprite quaBg_spr;
    public UITexture icon_tex;
    public UISprite defaultIcon_spr;
    public GameObject bind_go;
    public UILabel level_lbl;
    public Transform effect_tf;
    public UIGrid star_grid;
    PlayerSystemDef def;
    /// <summary>
    /// 装备马镫
    /// </summary>
    private void DressEquip(GameObject go)
    {
        if (go == null || go.transform.parent == null)
            return;
        // The slot index is parsed from the parent's name, so slot objects must be named by their
        // index. An index at or beyond horseEquipPos.Length does nothing.
        int position = StringExpand.AFToInt(go.transform.parent.name);

        if (position < EquipUtil.horseEquipPos.Length)
        {
            // Table entries may be negative, and Abs turns them into the sub-type an item must
            // have.
            int equippos = Mathf.Abs(EquipUtil.horseEquipPos[position]);
            InterItem DressDef = null;
            foreach (InterItem it in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (EquipUtil.IsInHorseEquipBag(it.mPosition))
                {
                    itemdefDB itemdbTemp = JsonDB.Get_itemdefDB(it.mTypeID);
                    // An item qualifies when its definition exists, its _need_param is not above
                    // def.grade, and its sub-type matches the slot.
                    if (itemdbTemp != null
                        && itemdbTemp._need_param <= def.grade
                        && itemdbTemp._sub_type == equippos)
                    {
                        if (DressDef == null)
                        {
                            DressDef = it;
                        }
                        else
                        {
                            itemdefDB olddef = JsonDB.Get_itemdefDB(DressDef.mTypeID);
                            // Higher phase wins, and on equal phase the higher level wins. For
                            // example, phase 3 at level 5 beats phase 2 at level 9. On a full tie
                            // the item found first is kept.
                            if (olddef != null)
                                if (olddef._phase < itemdbTemp._phase || (olddef._phase == itemdbTemp._phase && DressDef.mLevel < it.mLevel))
                                {
                                    DressDef = it;
                                }
                        }
                    }
                }
            }
            if (DressDef != null)
            {
                // Sends a bag-use request for one unit of the chosen item at its bag position.
                // Nothing is sent if no item qualified.
                Global.mInterClient.BagUseItem(DressDef.mPosition, DressDef.mTypeID, 1, 200, 0);
            }
        }
    }
    /// <summary>
    /// Builds a new pub-item view under item_tf each time it is called, using the horse-system UI
    /// type.
    /// </summary>
    private void CreatItem(InterItem it)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mTypeID = it.mTypeID;
        param.mItem = it;
        param.UIType = UtilPubItemUIType.HorseSystem;
        Global.uiMsgReceive.CreatPubItem(param);
    }
    private void AddUIListeners()
    {
        UIEventListener.Get(upIcon_go).onClick = UpIconClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void Init(int mGrade, InterItem it)
    {
        CreatItem(it);
    }

    public void UseClick(GameObject go)
    {
    }

    public void UpIconClick(GameObject go)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
