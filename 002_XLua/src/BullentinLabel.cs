/*
 * Creates its logic object, routes clicks on the collider to LogicClickLabel and announces itself
 * as "BullentinLabel_Awake"; nothing here sets LogicClickLabel, so it must be assigned before the
 * first click.
 */
using UnityEngine;
public class BullentinLabel : MonoBehaviour {

	public UILabel mContent;
	public BoxCollider mCollider;

	public DataCallLogic LogicClickLabel;

	void Awake()
	{
		HotInterface.InitObject ("LogicLibrary.BullentinLabelLogic");
		UIEventListener.Get (mCollider.gameObject).onClick = ClickLabel;
		AllaNor.MsgDispatch.SendMsg ("BullentinLabel_Awake", this, false);
	}

	void ClickLabel(GameObject go)
	{
		LogicClickLabel.Invoke (null);
	}
}
