/*
 * Confirm and cancel handlers for the skill-forget popup: confirm hands off to SkillPanel3DData,
 * cancel hides the popup.
 */
using UnityEngine;

public class ForgetTanchuang: MonoBehaviour {

	public SkillPanel3DData data;

	// Use this for initialization
	void Start () {
    }
	
	void Update () {
    }

	public void ConfirmBtn_Click()
	{
        data.SkillForget_Btn();
	}

	public void CancelBtn_Click()
	{
        GameObjectExpand.AFHide(this.gameObject);
	}
		
}
