/*
 * Menu button variant that adds to the base selection by swapping the label's effect colour and
 * font size. Its empty SetBtnName means the base sprite swap is skipped.
 */
using UnityEngine;

public class menuBtn_3View : menuBtnView
{
    public Color selectEffCol;
    public Color unSelectEffCol;

    // Methods
    public override void SetBtnName()
    {
    }

    public override void ButtonSelect()
    {
        base.ButtonSelect();
        this.btn_lbl.effectColor = this.selectEffCol;
        // 0x1a is 26 while selected, and 0x18 below is 24 while unselected.
        this.btn_lbl.fontSize = 0x1a;
    }

    public override void ButtonUnselect()
    {
        base.ButtonUnselect();
        this.btn_lbl.effectColor = this.unSelectEffCol;
        this.btn_lbl.fontSize = 0x18;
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
        Global.OpenCloseSound();
    }
}
