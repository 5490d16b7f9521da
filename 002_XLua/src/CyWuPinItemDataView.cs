/*
 * Stores an item id and count for one entry, set together through Init, and plays the shared
 * open/close sound on request; its three listener hooks are empty.
 */
using UnityEngine;

public class CyWuPinItemDataView : MonoBehaviour {
	public UIGrid wupIcon_sprite;
	public UILabel wupName_label;
	public int wupID = 0;
	public int wupNum = 0;
	public bool isShow = false;
	
	#region ButtonClickFunc
	private void AddUIListeners()
	{}

	private void AddListeners()
    {}

    private void RemoveListeners()
    {}
	#endregion
	
    public void Init(int wupID, int wupNum)
    {
        this.wupID = wupID;
        this.wupNum = wupNum;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
