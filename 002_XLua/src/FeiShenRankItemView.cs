/*
 * One row of a rank list: SetData writes a rank number, a shortened role name and a factor string
 * into three labels. Awake and OnDestroy run the listener setup and removal hooks.
 */
using UnityEngine;
using AllaNor;

public class FeiShenRankItemView : MonoBehaviour
{
    public UILabel roleName_lbl;
    public UILabel rankFactor_lbl;
    public UILabel rankNum_lbl;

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

    public void SetData(int _rankNum, string _roleName, string _rankFactor)
    {
        rankNum_lbl.text = _rankNum.ToString();
        roleName_lbl.text = StringHelper.GetShortName(_roleName);
        // The factor is shown exactly as passed, with no formatting here.
        rankFactor_lbl.text = _rankFactor;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
