/*
 * Holds inspector references to a task item's name and description labels and its reward scroll
 * view and grid; PlaySound calls Global.OpenCloseSound.
 */
using UnityEngine;

public class RunBusinessTaskItemView : MonoBehaviour
{
    public UILabel taskName_lbl;
    public UILabel taskDesp_lbl;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;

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
