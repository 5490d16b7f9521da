/*
 * Holds an item name label and plays the shared open/close sound; its listener methods are empty.
 */
using UnityEngine;

public class WuPinItemView : MonoBehaviour
{
     public UILabel wupName1Txt_lbl;

    private void AddUIListeners()
    {
    
    }

    //绑定监听
    private void AddListeners()
    {
       
    }

    private void RemoveListeners()
    {
     
    }

    
   

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
