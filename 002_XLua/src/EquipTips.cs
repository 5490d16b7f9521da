/*
 * Shows the string passed to Init in a label, then closes the equiptipspanel through the UI
 * manager thirty seconds later.
 */
using UnityEngine;

public class EquipTips : CustomBehavior
{
    public UILabel EquipTipLabel;

    public override void Init(object param)
    {
        ShowEquipTips(param);
    }

    public void ShowEquipTips(object msg)
    {
        string tip = (string)msg;

        EquipTipLabel.text = tip;

        // Invoke finds the method by name, so renaming CloseShowEquipTips stops the timed close.
        Invoke("CloseShowEquipTips", 30f);
    }

    public void CloseShowEquipTips()
    {
        UIManager.GetInstance().Close("equiptipspanel");
    }
}
