/// <summary>
/// Holds the treasure depot page's widgets and passes itself to a DataCallLogic field for each
/// lifecycle, tab, refresh, one-key and drag event. Awake loads "LogicLibrary.TreasureDepotLogic"
/// and sends "TreasureDepot_Awake" with this component. The Logic fields are invoked without null
/// checks, so each must be assigned before Start or the matching event runs, otherwise it throws.
/// </summary>
public class TreasureDepotData : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mItemPrefab;

	public UnityEngine.Transform mPageAnim;

	public System.Collections.Generic.List<UISprite> mButtonBG = new System.Collections.Generic.List<UISprite>();

	public System.Collections.Generic.List<UILabel> mButtonFont = new System.Collections.Generic.List<UILabel>();

	public UnityEngine.Transform mItemTran;

	public System.Collections.Generic.List<UISprite> mPagePoint = new System.Collections.Generic.List<UISprite>();

	public DataCallLogic LogicStart;

	public DataCallLogic LogicOnDestroy;

	public DataCallLogic LogicClick_All;

	public DataCallLogic LogicClick_Equip;

	public DataCallLogic LogicClick_Gem;

	public DataCallLogic LogicClick_Item;

	public DataCallLogic LogicClick_Refresh;

	public DataCallLogic LogicClick_OneKey;

	public DataCallLogic LogicDragStart;

	public DataCallLogic LogicDragEnd;

	private void Awake()
	{
		HotInterface.InitObject("LogicLibrary.TreasureDepotLogic");
		AllaNor.MsgDispatch.SendMsg("TreasureDepot_Awake", this, true);
	}

	private void Start()
	{
		LogicStart.Invoke(this);
	}

	private void OnDestroy()
	{
		LogicOnDestroy.Invoke(this);
	}

	public void Click_All()
	{
		LogicClick_All.Invoke(this);
	}

	public void Click_Equip()
	{
		LogicClick_Equip.Invoke(this);
	}

	public void Click_Gem()
	{
		LogicClick_Gem.Invoke(this);
	}

	public void Click_Item()
	{
		LogicClick_Item.Invoke(this);
	}

	public void Click_Refresh()
	{
		LogicClick_Refresh.Invoke(this);
	}

	public void Click_OneKey()
	{
		// The one-key message goes out with no payload before the one-key logic is invoked, so
		// dispatch listeners are called first.
		AllaNor.MsgDispatch.SendMsg("TreasureDepot_Click_OneKey", null, true);
		LogicClick_OneKey.Invoke(this);
	}

	public void DragStart()
	{
		LogicDragStart.Invoke(this);
	}

	public void DragEnd()
	{
		LogicDragEnd.Invoke(this);
	}
}
