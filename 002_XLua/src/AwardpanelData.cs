/*
 * A reward entry that passes its id to the assigned GetrewardLogic callback when clicked.
 */
using UnityEngine;
using AllaNor;

public class AwardpanelData : MonoBehaviour
{
    public int m_State;
    public int id;
    public DataCallLogic GetrewardLogic;


    public void GetrewardClick()
    {
        GetrewardLogic(id);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
