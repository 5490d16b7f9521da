/*
 * Label-and-button item that shows one round number as formatted tip text.
 */
using UnityEngine;
using LogicLibrary;
using UnityEngine.UI;

public class ImmortalTypeItemData : MonoBehaviour
{
    public UIButton type_btn;

    public UILabel type_lbl;

    private int itemRound;
    
    /// <summary>
    /// The round is kept in itemRound and formatted into tip I_T_I_D_11358.
    /// </summary>
    public void Init(int round)
    {
        itemRound = round;
        type_lbl.text = Global.GetTip("I_T_I_D_11358", round);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
