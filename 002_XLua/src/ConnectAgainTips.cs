/*
 * On Start, loads the login background into mLoadBg through UITextureManager and scales BlackBG
 * from Global.mRTAnchor's local position.
 */
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class ConnectAgainTips : MonoBehaviour
{
	public UITexture mLoadBg;

	public GameObject BlackBG;

	private void Start()
	{
		UITextureParam textureParam = new UITextureParam(mLoadBg.gameObject);
		textureParam.texturePath = AssetsManager.data_loginbjPath + "login_bj";
		textureParam.texture = mLoadBg;
		UITextureManager.Instance.LoadTexture(textureParam, true);
		// Each axis is twice the anchor's local position, so an anchor at (640, 360) gives a scale
		// of (1280, 720, 1).
		BlackBG.transform.localScale = new Vector3(Global.mRTAnchor.transform.localPosition.x + Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y + Global.mRTAnchor.transform.localPosition.y, 1f);
	}
}
