/*
 * Drives one material-type header: SetData fills the name and id, the select state flips the arrow
 * sprite, and a click broadcasts this item on the MaterialSystemLogic message for a listener to
 * handle.
 */
using UnityEngine;

public class MaterialTypeItemData : MonoBehaviour {
	public UIButton bg_btn = null;
	public UILabel name_lbl = null;
	public UISprite arrow_spr = null;
	public GameObject redPoint_go = null;

	private bool selectStatus = false;
	private int typeID = 0;

	private bool SelectStatus{
		set{
			// When selected, the arrow is flipped vertically; when unselected, it is shown
			// unflipped.
			if (value == true) {
				arrow_spr.flip = UIBasicSprite.Flip.Vertically;
			} else {
				arrow_spr.flip = UIBasicSprite.Flip.Nothing;
			}
			this.selectStatus = value;
		}
		get{return this.selectStatus;}
	}
	
    public int TypeID{get{return this.typeID;}}

	public void BgClick()
    {
        AllaNor.MsgDispatch.SendMsg("MaterialSystemLogic_CLICK_MAT_TYPE_ITEM", this);
    }

	public void PlaySound(){
		Global.OpenCloseSound ();
	}

    #region Mono
    private void Awake()
    {		
		Reset ();
	}

	private void OnDestroy()
    {
		
	}

	#endregion

	#region Init
	//初始化内容为空时
	private void Reset(){
		this.name_lbl.text = "";
		GameObjectExpand.AFHide (this.redPoint_go);
		arrow_spr.flip = UIBasicSprite.Flip.Nothing;
	}

	public void SetRedPoint(bool isShowRedPoint)
	{
		if (isShowRedPoint == true) {
			GameObjectExpand.AFShow (this.redPoint_go);
		} else {
			GameObjectExpand.AFHide (this.redPoint_go);
		}
	}

	public void SetSelectStatus(bool isSelect)
	{
		this.SelectStatus = isSelect;
	}

	public bool ChangeSelectStatus()
	{
        // Toggles the state and returns the new value, so false becomes true and true is returned.
        this.SelectStatus = !this.SelectStatus;
        return this.SelectStatus;
	}

	public void SetData(FusionTypeSystemDB fusionTypeDB)
	{
		this.Reset ();
		// Reset has already cleared the label and the red point, but typeID keeps its previous
		// value when the data is null.
		if (fusionTypeDB == null) {
			LoggerHelper.Debug("MaterialTypeItemData.SetData，fusionTypeDB"+ "为空");
			return;
		}
		this.typeID = fusionTypeDB._id;
		this.name_lbl.text = fusionTypeDB._name;
	}
	#endregion
}
