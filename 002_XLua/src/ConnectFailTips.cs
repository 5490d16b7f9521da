/*
 * Shows the tip text from an UnusualTipParam, then destroys its own GameObject 1.4 seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class ConnectFailTips : MonoBehaviour
{
	public UILabel mTipLabel;

	public void DestroyThis()
	{
		Object.Destroy(base.gameObject);
	}

	public void SetData(object param)
	{
		// A null param leaves the label unchanged and the object alive.
		if (param != null)
		{
			UnusualTipParam unusualTipParam = (UnusualTipParam)param;
			mTipLabel.text = unusualTipParam.Tips;
			StartCoroutine(DestroySelf());
		}
	}

	private IEnumerator DestroySelf()
	{
		yield return new WaitForSeconds(1.4f);
		DestroyThis();
	}
}
