/*
 * Shows one fashion suit entry in a Unity UI list. Init takes a suit config row, reads
 * light-weapon data, picks the icon for the main character's job and gender, and fills the item-id
 * and count lists from '|'-separated strings. Other code then calls RefreshItem to show or hide
 * the red dot, SetSuitNumState to set the number sprite and grey the icon, and LoadEffect to load
 * or toggle an effect. Init must run first, because db starts null and SetSuitNumState only greys
 * the icon once db is set.
 */
using UnityEngine;
using LogicLibrary;
using System.Collections.Generic;
using static GarteRel.StaticData;
using AllaNor;
using System;

public class FashionSuitTypeItemView : MonoBehaviour {
	public Transform		item_tf;
	public UIButton			item_btn;

	public UISprite			quality_spr;
	public UITexture		icon_tex;
	public GameObject		redPoint_go;
	public Transform		effect_tf;
	public UISprite			num_spr;

	public fashionsuitDB    db = null;
	public List<int>        itemIdList = new List<int>();
	public List<int>        countList = new List<int>();

	public int              showType = 0;

    public int				hasCount=0;
	public int				hasItemCount=0;
	public UIGrid			bar_grid;
	public UISprite			mbar_Pref;
	public GameObject       effect_go = null;

	public bool				isAllWear=false;
	public int				lightWeaponID = 0;
	public int				lightWeaponModel = 0;
	public int	 			needItemType = 0;
	public int 				needNum = 0;
	public string			lwIconName = "";
	public string           weaponName = "";

	void AddUIListeners()
	{
		
	}
	
	void AddListeners()
	{

	}
	
	void RemoveListeners()
	{
		
	}

	void Awake () 
	{
		AddUIListeners();
		AddListeners();
	}
	
	void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// Reads step config at id*1000 (id 3 gives 3000) and keeps its first consume entry. The icon
	/// string holds "job;icon" pairs split by '|'; the first pair whose job matches the main
	/// character's job wins. If none matches, lwIconName keeps its earlier value.
	/// </summary>
	void SetLightWeaponInfo(int id)
	{
		if (id > 0)
		{
			lightWeaponStepDB stepDB = JsonDB.Get_lightWeaponStepDB((id) * 1000);
			lightWeaponID = id;
			if (stepDB != null)
			{
				lightWeaponModel = stepDB._lightWeapon_model;
				needItemType = stepDB._consume[0]._key;
				needNum = stepDB._consume[0]._value;
			}
			lightWeaponCfgDB weaponDB = JsonDB.Get_lightWeaponCfgDB(id);
			if (weaponDB != null)
			{
				weaponName = weaponDB._lightWeapon_name;
				string[] iconList = weaponDB._lightWeapon_icon.Split('|');
				foreach (string j in iconList)
				{
					string[] mList = j.Split(';');
					if (Convert.ToInt32(mList[0]) == Global.mInterClient.mMainCharacter.mJob)
					{
						lwIconName = mList[1];
						break;
					}
				};
			}
		}
	}
	
	public void Init(fashionsuitDB _db)
	{

		db = _db;
		SetLightWeaponInfo(_db._lightWeaponId);
		EquipUtil.SetItemQua(quality_spr,db._quality,58);
        {
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            string[] spliteStringLst = StringHelper.SplitString(db._icon, '|');
            if (spliteStringLst.Length > 1)
            {
                // Index is (job%100)*2 + gender%100, so job 2 and gender 1 give index 5. If that
                // is past the end, the index falls back to gender%100.
                int job = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
                if (job < spliteStringLst.Length)
                {
                    param.texturePath = AssetsManager.data_GoodIconPath + spliteStringLst[job];
                }
                else
                {
                    param.texturePath = AssetsManager.data_GoodIconPath + spliteStringLst[Global.mInterClient.mMainCharacter.mGender % 100];
                }
                
            }
            else
            {
                param.texturePath = AssetsManager.data_GoodIconPath + db._icon;
            }
            param.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(param);
        }

        //idList
        itemIdList.Clear();
        // Only positive ids are kept. showType only ever rises here and is not reset by Init.
        foreach (string id in StringHelper.SplitString(db._param, '|'))
        {
            int itemId = StringExpand.AFToInt(id);
            if (itemId > 0)
            {
                itemIdList.Add(itemId);

                //逻辑代码，得到是玄冥套装还是德门套装；
                int _showType = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetSuitShowType(itemId);
                if (_showType > showType)
                {
                    showType = _showType;
                }
            }
        }

        // The light weapon goes after the suit items, so itemIdList can be one entry longer than
        // countList.
        if (lightWeaponID > 0)
        {
            itemIdList.Add(lightWeaponID);
            
        }
      
        //countList
        countList.Clear();
        // Counts of zero or less are skipped, so countList can be shorter than the entries in
        // _count.
        foreach (string age in StringHelper.SplitString(db._count, '|'))
        {
            int count = StringExpand.AFToInt(age);
            if (count > 0)
            {
                countList.Add(count);
            }
        }
    }

    public void RefreshItem(int redPoint)
    {
        if (redPoint > 0)
        {
            GameObjectExpand.AFShow(redPoint_go);
        }
        else
        {
            GameObjectExpand.AFHide(redPoint_go);
        }
    }
	
	void UpdateBar(int barNum)
	{
		// Builds the sprite name from the number, so 3 gives "img_sz_sz3".
		num_spr.spriteName = "img_sz_sz" + barNum.ToString();
	}
	
	public void LoadEffect()
	{
		// After the first load, later calls only toggle the cached effect; the load callback
		// caches it and toggles it too.
		if (effect_go != null )
		{
			GameObjectExpand.AFHideShow(effect_go);
			return;
		}
		UIEffectParam param = new UIEffectParam();
		param.effectName = "cjszdb_effect";
		param.parentTf = this.effect_tf;
		param.uiCenterSprite = this.effect_tf.GetComponent<UISprite>();
		param.loadDoneAction = (go) =>
			{
				effect_go = go;
				GameObjectExpand.AFHideShow(effect_go);
			};

		UIEffectManager.Instance.LoadUIEffect(param,SourceLoderType.EFECT);
	}

	
	public void SetSuitNumState(int active_num)
	{
		UpdateBar(active_num);
		
		if(db!=null)
        {
            // Compares against the raw '|' entry count of _param, which also counts entries that
            // Init dropped. With "a|b|c" and active_num 2, the icon stays grey.
            Global.SetGrey(icon_tex, active_num < db._param.Split('|').Length);
        }
    }

    void InitDefault()
    {
        GameObjectExpand.AFHide(redPoint_go);
        itemIdList.Clear();
        countList.Clear();
        db = null;
		showType = 0;
		hasCount = 0;
		hasItemCount =0;
    }

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

    public void ItemClick()
    {
		// Sends this view as the message payload, so handlers can read its db and lists.
		MsgDispatch.SendMsg("FashionLeftSuitItemData_ItemClick", this);
    }
}
