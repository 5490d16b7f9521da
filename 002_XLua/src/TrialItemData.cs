/*
 * Shows one trial floor entry: Init writes the floor number with the unit and picks the entry's
 * state from type.
 */
using LogicLibrary;
using UnityEngine;
using ObnoRio;

public class TrialItemData : MonoBehaviour
{
    public GameObject lock_go;
    public GameObject pass_go;
    public UISprite icon_spr;
    public UILabel floorlabel_lbl;

    public GameObject bg_go;

    /// <summary>
    /// Type 1 hides both the lock and pass marks on a normal background. Type 2 shows the pass
    /// mark, and any other value shows the lock and greys the background.
    /// </summary>
    public void Init(int num, int type)
    {
        floorlabel_lbl.text = StringHelper.BuildString(num, ExperiencePanelLogic.UNIT_DEFAULT);
        if (type == 1)
        {
            GameObjectExpand.AFHide(lock_go);
            Global.SetGreyRecursively(bg_go, false);
            GameObjectExpand.AFHide(pass_go);
        }
        else if (type == 2)
        {
            GameObjectExpand.AFShow(pass_go);
            GameObjectExpand.AFHide(lock_go);
            Global.SetGreyRecursively(bg_go, false);
        }
        else
        {
            GameObjectExpand.AFHide(pass_go);
            GameObjectExpand.AFShow(lock_go);
            Global.SetGreyRecursively(bg_go, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
