using InterMsg;
using UnityEngine;

public partial class InterClient : MonoBehaviour
{
    private information _mMainCharacterInfo;
    private long _mMainCharacterInfoRoleID;

    /// <summary>
    /// The extra data of the main character; a fresh, empty one once another character is the main one.
    /// </summary>
    public information GetMainCharacterInfo()
    {
        if (_mMainCharacterInfo == null || _mMainCharacterInfoRoleID != mMainCharacter.roleID)
        {
            _mMainCharacterInfo = new information();
            _mMainCharacterInfoRoleID = mMainCharacter.roleID;
        }
        return _mMainCharacterInfo;
    }
}
