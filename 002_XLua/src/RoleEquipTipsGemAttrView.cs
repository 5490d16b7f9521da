/*
 * Shows a gem's icon and one of its attributes in a tooltip row. Awake and OnDestroy call the
 * listener setup and teardown methods. InitGemId loads the icon from the goods icon path plus the
 * id, then writes the first positive entry of the gem's basic attributes into attr_lbl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = System.Object;

public class RoleEquipTipsGemAttrView : MonoBehaviour
{
    public UILabel attr_lbl;
    public UITexture gemIcon_tex;
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    //销毁预制体
    private void OnDestroy()
    {
        RemoveListeners();
    }
    public void InitGemId(int id)
    {
        // Ids of zero or below return at once, leaving icon and label as they were.
        if (id <= 0)
        {
            return;
        }
        UITextureParam tp = new UITextureParam(gemIcon_tex.gameObject);
        tp.texture = gemIcon_tex;
        tp.texturePath = AssetsManager.data_GoodIconPath +id.ToString();
        UITextureManager.Instance.LoadTexture(tp, true);
        Dictionary<int, long> attrMap = Global.GetBasicAttribute(id);
        // The loop stops at the first positive value in the dictionary's enumeration order; if no
        // value is positive, the label is not changed.
        foreach (KeyValuePair<int,long> pair in attrMap)
        {
            if (pair.Value>0)
            {
                attr_lbl.text = StringHelper.BuildString(Global.GetAttributeName(pair.Key,true),"    ",Global.GetAttributeNum(pair.Key, pair.Value, true));
                break;
            }
        }
    }
    #region OnBtn
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion


}
