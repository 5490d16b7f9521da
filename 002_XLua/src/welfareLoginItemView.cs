/*
 * Fills one row of a login-days reward list and sends a claim request when its button is clicked.
 * SetInfo first calls SetNode to set the button label and grey state from the node. It then writes
 * a day counter, loads the award table row for node.nDays and lays out one item view per award
 * under loginItem_tf. Awake binds the click handler, and GoClick sends mDay, which SetInfo stores.
 */
using DataLibrary;
using UnityEngine;
using XLua;
using AllaNor;

[LuaCallCSharp]
public class welfareLoginItemView : MonoBehaviour
{
	private ElreFenLogInAwardsDB DB;

	private ElreFen.LogInAwardNode Node;

	public int mDay;

	private string dayCol = "";

	public UILabel day_lbl;

	public GameObject go_go;

	public UILabel go_lbl;

	public UILabel name_lbl;

	public UIScrollView loginItem_sv;

	public Transform loginItem_tf;

	public void SetInfo(int mDays, ElreFen.LogInAwardNode node)
	{
		SetNode(node);
		name_lbl.text = Global.GetTip("P&C_B_W_P&6", node.nDays);
		int shownDays = node.nDays;
		// Reaching the target shows the target value in one color tag; otherwise mDays is shown in
		// the other, e.g. mDays 3, nDays 7 gives "3/7" and mDays 9 gives "7/7".
		if (mDays >= node.nDays)
		{
			dayCol = "[0eac00]";
		}
		else
		{
			dayCol = "[d32f1d]";
			shownDays = mDays;
		}
		day_lbl.text = StringHelper.BuildString(dayCol, shownDays, "/", node.nDays);
		// When this lookup returns null, CreateAward builds no items and only repositions the
		// grid.
		DB = JsonDB.Get_ElreFenLogInAwardsDB(node.nDays);
		mDay = node.nDays;
		CreateAward();
	}

	private void CreateAward()
	{
		if (DB != null)
		{
			for (int i = 0; i < DB._awards.Length; i++)
			{
				UtilItemParam param = new UtilItemParam();
				param.mTypeID = DB._awards[i]._value_x;
				param.mParent = loginItem_tf;
				param.mZipNum = DB._awards[i]._value_y;
				param.mLocalScale = new Vector3(0.85f, 0.85f, 0.85f);
				// Existing children are reused by index, and a new item is created only when the
				// award count is greater than the child count.
				if (i < loginItem_tf.childCount)
				{
					loginItem_tf.GetChild(i).GetComponent<PubItemView>().Create(param);
				}
				else
				{
					Global.uiMsgReceive.CreatPubItem(param);
				}
			}
		}
		loginItem_tf.GetComponent<UIGrid>().Reposition();
	}

	public void SetNode(ElreFen.LogInAwardNode node)
	{
		Node = node;
		// States 0 and 1 pick their own labels, and any other value uses the third label.
		if (Node.nState == 0)
		{
			go_lbl.text = Global.GetTip("W_S_T_D_11570");
		}
		else if (Node.nState == 1)
		{
			go_lbl.text = Global.GetTip("B_P_Get");
		}
		else
		{
			go_lbl.text = Global.GetTip("B_X_I_1");
		}
		// Only nState 2 greys the button, so state 3 shows the third label without greying.
		Global.SetGreyRecursively(go_go, Node.nState == 2);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(go_go).onClick = GoClick;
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

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void GoClick(GameObject go)
	{
		ModelManager.Instance.Get<CustomBuiltWelfareData>().Send_GetLoginAward(mDay);
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
