/*
 * Shows one award entry in the nation award list. InitInfo sets the given item parameter's parent
 * to awardItem_tf, and Global.uiMsgReceive builds the item there. PlaySound plays the shared
 * open/close sound.
 */
using UnityEngine;

public class SelectNationAwardItemView : MonoBehaviour
{
    public Transform awardItem_tf;

    public void InitInfo(UtilItemParam utilItem)
    {
        utilItem.mParent = this.awardItem_tf;
        global::Global.uiMsgReceive.CreatPubItem(utilItem);
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void PlaySound()
    {
        global::Global.OpenCloseSound();
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }
}
