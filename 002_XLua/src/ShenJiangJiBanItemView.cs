/*
 * Builds one bond row from a pet_fetterDB by parsing its ';'-separated pet ids into
 * JiBanSlaveItemView children under a grid, then labels the row. SetInfo runs CreateItemSlave
 * first, which reuses, adds or destroys children so there is one per id, and fills fetter_Slaves
 * with the distinct ids. SetItemPanelInfo then counts over those children and that dictionary. The
 * GameObject registers with UIManager as a panel layer in Awake and is refreshed there on destroy.
 * A click sends a message carrying this view.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ShenJiangJiBanItemView : MonoBehaviour
{
	public UISprite jiBanItemQu_spr;

	public UILabel jiBanName_lbl;

	public UISprite itemBg_spr;

	public UIScrollView slaveItem_sv;

	public UIGrid slaveItem_grid;

	public pet_fetterDB pet_FetterDB;

	public Slave.FetterStarNode fetterStarNode;

	public Dictionary<int, pet_baseDB> fetter_Slaves = new Dictionary<int, pet_baseDB>();

	public List<JiBanSlaveItemView> SlaveItem_list = new List<JiBanSlaveItemView>();

	public GameObject JiBanSlaveItem_pre;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		UIManager.GetInstance().AddOtherPanelLayer(base.gameObject, false, 1000);
	}

	private void RemoveListeners()
	{
		UIManager.GetInstance().RefreshOtherPanelPos(base.gameObject, true);
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	/// <summary>
	/// The order matters: the label counts SlaveItem_list and fetter_Slaves, which CreateItemSlave
	/// rebuilds, and the background is always reset to unselected.
	/// </summary>
	public void SetInfo(pet_fetterDB _fetterDB, Slave.FetterStarNode _fetterStarNode)
	{
		this.pet_FetterDB = _fetterDB;
		this.fetterStarNode = _fetterStarNode;
		this.CreateItemSlave();
		this.SetItemPanelInfo();
		this.ChangeItemBg(false);
	}

	public void ChangeItemBg(bool _isSelect)
	{
		if (_isSelect)
		{
			this.itemBg_spr.spriteName = "img_tianshen_rwdd_01";
		}
		else
		{
			this.itemBg_spr.spriteName = "img_tianshen_rwdd_02";
		}
	}

	private void SetItemPanelInfo()
	{
		// A null node or level 0 shows progress, such as "2/3"; the total is the number of
		// distinct ids, but the satisfied count sums over every child.
		if (this.fetterStarNode == null || this.fetterStarNode.nLevel <= 0)
		{
			this.jiBanName_lbl.text = StringHelper.BuildString(new object[]
			{
				"[705446]",
				this.pet_FetterDB._start_name,
				"[-] ",
				"[A34D2F]",
				this.SatisfySlaveNum(),
				"/",
				this.fetter_Slaves.Count
			});
		}
		else
		{
			this.jiBanName_lbl.text = StringHelper.BuildString(new object[]
			{
				"[705446]",
				this.pet_FetterDB._start_name,
				"[-] ",
				"[A34D2F]",
				this.fetterStarNode.nLevel
			});
		}
	}

	/// <summary>
	/// Adds up GetItemIsHave over all current children, so a repeated id counts once per child.
	/// </summary>
	public int SatisfySlaveNum()
	{
		int num = 0;
		for (int i = 0; i < this.SlaveItem_list.Count; i++)
		{
			num += this.SlaveItem_list[i].GetItemIsHave();
		}
		return num;
	}

	private void CreateItemSlave()
	{
		// Any non-numeric entry, including an empty one left by a trailing ';', makes int.Parse
		// throw.
		string[] array = this.pet_FetterDB._need_pet_info.Split(new char[]
		{
			';'
		});
		int count = this.SlaveItem_list.Count;
		this.fetter_Slaves.Clear();
		for (int i = 0; i < array.Length; i++)
		{
			// Existing children are reused in order, and new ones are instantiated from
			// JiBanSlaveItem_pre under the grid only when the list is too short.
			if (i < count)
			{
				this.SlaveItem_list[i].SetInfo(int.Parse(array[i]), this.fetterStarNode);
			}
			else
			{
				JiBanSlaveItemView jiBanSlaveItemView = Global.AddWidget<JiBanSlaveItemView>(this.slaveItem_grid.transform, this.JiBanSlaveItem_pre);
				jiBanSlaveItemView.SetInfo(int.Parse(array[i]), this.fetterStarNode);
				this.SlaveItem_list.Add(jiBanSlaveItemView);
			}
			// A repeated id still gets its own child but only one dictionary entry.
			if (!this.fetter_Slaves.ContainsKey(int.Parse(array[i])))
			{
				this.fetter_Slaves.Add(int.Parse(array[i]), JsonDB.Get_pet_baseDB(int.Parse(array[i])));
			}
		}
		// Walking backwards keeps RemoveAt from shifting indices not yet visited; for example, 5
		// children and 3 ids remove index 4 and then index 3.
		for (int j = this.SlaveItem_list.Count - 1; j >= array.Length; j--)
		{
			// Destroy only takes effect at the end of the frame, so the object is deactivated
			// first to make it inactive when Reposition runs below.
			this.SlaveItem_list[j].gameObject.SetActive(false);
			UnityEngine.Object.Destroy(this.SlaveItem_list[j].gameObject);
			this.SlaveItem_list.RemoveAt(j);
		}
		this.slaveItem_grid.Reposition();
	}

	/// <summary>
	/// Maps the values 1 to 5 to sprite names; any other value returns an empty string.
	/// </summary>
	private string GetQueSpr(int _que)
	{
		string result = "";
		switch (_que)
		{
		case 1:
			result = "img_tsjb_mzdzi";
			break;
		case 2:
			result = "img_tsjb_mzdlv";
			break;
		case 3:
			result = "img_tsjb_mzdlan";
			break;
		case 4:
			result = "img_tsjb_mzdhuang";
			break;
		case 5:
			result = "img_tsjb_mzdhong";
			break;
		}
		return result;
	}

	public void ClickJiBanItem()
	{
		// The view itself is sent so that listeners can tell which row was clicked.
		MsgDispatch.SendMsg("ShenJiang_ClickJiBanItem", this, false);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
