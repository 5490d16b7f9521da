/// <summary>
/// Menu button variant whose empty SetBtnName leaves selectBtnName null, so selection only toggles
/// the highlight object and the label colour.
/// </summary>
public class menuBtn_1View : menuBtnView
{
    // Methods
    public override void SetBtnName()
    {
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
