using UnityEngine;
using DG.Tweening;
/// <summary>
/// Story bossř˛µÄ×Óp˛ăżŘÖĆĆ÷.
/// </summary>
public class StoryBossPicturePanelData : CustomBehavior
{

    /// <summary>
    /// Anim_xxxx Boss»­´ř
    /// </summary>
    public UITexture picture_tex;


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Init passes its argument straight to the picture setup, so it must be an int ID.
    /// </summary>
    public override void Init(object param)
    {
        ShowBossPicture(param);
    }

    /// <summary>
    /// ShowBossPicture
    /// </summary>
    /// <param name="param">ID</param>

    private void ShowBossPicture(object param)
    {
        // The argument must be a boxed int, or the cast throws.
        int iParam = (int)param;
    }



}
