/*
 * Holds the labels and buttons of a panel showing another player's info. On Start it asks
 * Global.uiMsgReceive to show the shared player-model prefab under this panel's transform and
 * keeps the returned data in playerShowData. AddUIListeners sends clicks on the add-friend,
 * flower, chat and attribute objects to their handler methods through UIEventListener.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class ViewingPlayerInfoPanelView : MonoBehaviour
{
	public UISprite roleIcon_spr;
	public UILabel jobTxt_lbl;
	public UILabel roleId_lbl;
	public UILabel roleName_lbl;
	public UILabel roleLevel_lbl;
	public UILabel roleCountry_lbl;
	public UILabel roleGroup_lbl;
	
	public UILabel hpName_lbl;
	public UILabel hpValue_lbl;
	
	public UILabel attackName_lbl;
	public UILabel attackValue_lbl;
	
	public UILabel matAttName_lbl;
	public UILabel matAttValue_lbl;
	
	public UILabel defAttName_lbl;
	public UILabel defAttValue_lbl;
	
	public UILabel defMatName_lbl;
	public UILabel defMatValue_lbl;
	
	
	public GameObject addFriend_go;
	public GameObject sendFlower_go;
	public GameObject privateChat_go;
	public GameObject attriBute_go;

	private void Awake()
	{
	}

	void Start()
	{
		// The panel's own transform is passed as the model's parent, and downType is set to 0
		// before the show call reads the parameter.
		PubPlayerShowParam para = new PubPlayerShowParam(this.transform,true,null);
		para.downType = 0;
		
		//加载模型
		playerShowData = Global.uiMsgReceive.ShowPubPlayerShowPrefab(para);
	}

	void OnEnable()
	{
		
	}

	void OnDestroy()
	{
	}

	private void AddUIListeners()
	{
		// Assigning onClick with = replaces any handler the object already had instead of adding a
		// second one.
		UIEventListener.Get(addFriend_go).onClick = AddFriendClick;
		UIEventListener.Get(sendFlower_go).onClick = SendFlowerClick;
		UIEventListener.Get(privateChat_go).onClick = PrivateChatClick;
		UIEventListener.Get(attriBute_go).onClick = AttriButeClick;
	}

	private void AddListeners()
	{
		
	}

	private void RemoveListeners()
	{
		
	}
	
	public PubPlayerShowData playerShowData;

	public void AddFriendClick(GameObject go)
	{
	}

	public void SendFlowerClick(GameObject go)
	{
	}

	public void PrivateChatClick(GameObject go)
	{
	}

	public void AttriButeClick(GameObject go)
	{
	}
	
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
