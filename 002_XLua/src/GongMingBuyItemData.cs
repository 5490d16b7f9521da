/*
 * Fills one row of a purchase list. Init stores a buy_achieve_pointDB record and from it builds
 * the item icon, the name in its quality color and the price. ClickBuy posts the row itself under
 * GongMingBuyItemData_ClickBuy.
 */
using UnityEngine;
using AllaNor;

public class GongMingBuyItemData : MonoBehaviour {


	public UISprite sprite_deleType;
	public UILabel label_itemName;
	public UILabel label_deleNum;

	public buy_achieve_pointDB mDB;

	public void Init(buy_achieve_pointDB DB)
	{
		mDB = DB;

		InitDefault ();
	}

	public const string GongMingBuyItemData_ClickBuy		=	"GongMingBuyItemData_ClickBuy";

	private void InitDefault()
	{
		if (mDB != null) {
			// The item definition is looked up by the record's _item_id; if it is missing, no icon
			// or name is set, but the price is still shown.
			itemdefDB db = JsonDB.Get_itemdefDB (mDB._item_id);

			if (db != null) {

				UtilItemParam param = new UtilItemParam ();
				param.mParent = this.transform;
				param.mTypeID = db._item_id;
				param.mLocalScale = Vector3.one;
				// The icon is placed under this row at a fixed local offset of (42, 45).
				param.mLocalPos = new Vector3 (42, 45, 0);
				PubItemView view = Global.uiMsgReceive.CreatPubItem (param);

                if (view == null)
                {
                    LoggerHelper.Debug("数据信息==异常");
                }
                else
                {
                    LoggerHelper.Debug("数据信息==" + view.gameObject.name);
                }
				label_itemName.text = db._name;
				label_itemName.color = EquipUtil.GetLabelColor (db._quality);

			}

			label_deleNum.text = mDB._price.ToString ();

		}
	}

	public void SetDeleSprite(string name)
	{
		
		sprite_deleType.spriteName = name;
	}


	public void ClickBuy()
	{
		MsgDispatch.SendMsg (GongMingBuyItemData_ClickBuy,this);
	}







}
