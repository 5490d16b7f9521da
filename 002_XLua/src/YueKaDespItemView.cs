/*
 * Row widget that shows one description line in the card's description table; Init only sets the
 * label text.
 */
using UnityEngine;

public class YueKaDespItemView : MonoBehaviour
{
    public UILabel desp_lbl;
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void Init(string desp)
    {
        desp_lbl.text = desp;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
