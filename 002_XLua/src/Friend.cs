using UnityEngine;

/// <summary>
/// One player row of the one-key add friends panel. OneKeyAddFriendsLogic fills it with
/// DataInject and, on add or agree, takes every row whose toggle is on by the name shown.
/// </summary>
public class Friend : MonoBehaviour
{
    public UIToggle toggle;
    public UILabel nameLebel;
    public UILabel jobLebel;
    public UILabel levelLebel;

    /// <summary>
    /// Shows the record as the server sent it: name, job and level are text.
    /// </summary>
    public void DataInject(friendDetail fd)
    {
        nameLebel.text = fd.name;
        if (jobLebel != null)
        {
            jobLebel.text = fd.job;
        }
        if (levelLebel != null)
        {
            levelLebel.text = fd.level;
        }
    }
}
