/*
 * Shows a confirmation panel for breaking an item down. Init takes the item id and reads its
 * _decompose field from the item table. It sums the amounts per resulting item and displays the
 * first resulting item with its total. Confirming looks for a bag slot that holds the item,
 * requests decomposition of one unit and closes "titlecomposepanel", while cancelling only closes
 * it. The button handlers are attached in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using LogicLibrary;
using InterMsg;

public class TitleTips : CustomBehavior
{
    /// <summary>
    /// 材料数量
    /// </summary>
    public UILabel materialNum_lbl;
    /// <summary>
    /// 材料素材图标父级
    /// </summary>
    public Transform metrialItem_tf;
    /// <summary>
    /// 确认按钮
    /// </summary>
    public GameObject sure_go;
    /// <summary>
    /// 取消按钮
    /// </summary>
    public GameObject cancel_go;
    
    /// <summary>
    /// This is the item being decomposed. SureClick compares bag items against it.
    /// </summary>
    private int itemID;

    /// <summary>
    /// 添加ui监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 移除监听
    /// </summary>
    private void RemoveListeners()
    {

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

    public override void Init(object param)
    {
        Dictionary<int, int> items = new Dictionary<int, int>();

        if (param != null)
        {
            // param must be a boxed int, or the unbox throws. A null param leaves itemID at its
            // previous value, which starts at 0.
            itemID = (int)param;

            //根据道具id.找到分解表
            itemdefDB itemDefDB = JsonDB.Get_itemdefDB(itemID);

            if (itemDefDB != null)
            {
                //分解表
                string decompose = itemDefDB._decompose;
                // A value of "0" or null means the item has no breakdown. Items then stays empty
                // and nothing is displayed.
                if (decompose != null&&decompose!="0")
                {
                    //7;1|2;2|59;1|2;1|59;1
                    //根据|｜隔开
                    string[] decomposeSplit1 = decompose.Split('|');

                    // Amounts for repeated ids are added together. The example above gives 7→1,
                    // 2→3 and 59→2. Text that AFToInt cannot parse becomes 0.
                    foreach (string item in decomposeSplit1)
                    {
                        //根据"；"隔开
                        string[] decomposeSplit2 = item.Split(';');

                        if (decompose.Length > 1)
                        {
                            //拿到道具的id
                            int itemID = StringExpand.AFToInt(decomposeSplit2[0],0);
                            //拿到数量
                            int itemCount = StringExpand.AFToInt(decomposeSplit2[1],0);

                            if (!items.ContainsKey(itemID))
                            {
                                items.Add(itemID, itemCount);
                            }
                            else
                            {
                                items[itemID] += itemCount;
                            }
                        }
                    }
                }

                // The loop stops after the first entry, so only one resulting item and its total
                // are displayed.
                foreach (var item in items)
                {

                    UtilItemParam itemParam = new UtilItemParam();
                    itemParam.mParent = metrialItem_tf;
                    itemParam.mTypeID = item.Key;
                    Global.uiMsgReceive.CreatPubItem(itemParam);
                    materialNum_lbl.text = "x" + item.Value;

                    break;
                }


            }
      

        }
    }


    /// <summary>
    /// 确认
    /// </summary>
    /// <param name="go"></param>
    public void SureClick(GameObject go)
    {
        InterItem defaultItem = null;
        // All bag slots are scanned, and if several hold the item, the last one visited wins. The
        // slot key is then used to fetch the item from the main character's items.
        foreach (int index in Global.mInterClient.BagItemDic.Keys)
        {
            if (Global.mInterClient.BagItemDic[index]._DB._item_id == itemID)
            {
                defaultItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[index];
            }
        }

        if (defaultItem != null)
        {
            // One unit is decomposed from that slot, and then the panel closes. When no slot holds
            // the item, the panel stays open.
            Global.mInterClient.DecomposeEquip(defaultItem.mPosition, defaultItem.mTypeID, 1);

            CancelClick(null);
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    public void CancelClick(GameObject go)
    {
        UIManager.GetInstance().Close("titlecomposepanel");
    }




    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
