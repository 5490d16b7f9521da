/// <summary>
/// A shop item cell that holds widget references and does no logic itself. Awake loads
/// "LogicLibrary.ShopItemLogic" before sending the awake message. After that, every lifecycle and
/// input event is forwarded as a named dispatch message carrying this component, so the hot-loaded
/// logic can fill the widgets.
/// </summary>
public class ShopItemData : UnityEngine.MonoBehaviour
{
	public UISprite mQuaBG;

	public UISprite mQuaEffect;

	public UITexture mIcon;

	public UnityEngine.GameObject mLevelObj;

	public UILabel mLevelLabel;

	public UILabel mNameLabel;

	public UISprite mValueType;

	public UILabel mValueLabel;

	public UnityEngine.GameObject NumObj;

	public UILabel NumLabel;

	private void Awake()
	{
		HotInterface.InitObject("LogicLibrary.ShopItemLogic");
		AllaNor.MsgDispatch.SendMsg("ShopItem_Awake", this, true);
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.SendMsg("ShopItem_OnDestroy", this, true);
	}

	public void InitGood(shop_itemDB good)
	{
		// The logic receives both the cell and the shop row in one dictionary, under the keys
		// "data" and "good".
		System.Collections.Generic.Dictionary<string, object> args = new System.Collections.Generic.Dictionary<string, object>();
		args.Add("data", this);
		args.Add("good", good);
		AllaNor.MsgDispatch.SendMsg("ShopItem_InitGood", args, true);
	}

	public void On_Click()
	{
		AllaNor.MsgDispatch.SendMsg("ShopItem_On_Click", this, true);
	}

	public void Item_Click()
	{
		AllaNor.MsgDispatch.SendMsg("ShopItem_Item_Click", this, true);
	}

	public void On_DragStart()
	{
		AllaNor.MsgDispatch.SendMsg("ShopItem_On_DragStart", this, true);
	}

	public void On_DragEnd()
	{
		AllaNor.MsgDispatch.SendMsg("ShopItem_On_DragEnd", this, true);
	}
}
