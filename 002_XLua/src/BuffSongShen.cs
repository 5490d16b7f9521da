/*
 * Chooses, once at Start, which of two groups of UI objects is visible. When
 * DisplayGround.isConfigSongShen is set, it hides the normal list and shows the SongShen list, and
 * otherwise it does the reverse. Any exception, such as from an unassigned list, is caught and
 * logged so Start does not throw. A later change to the flag is not applied.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BuffSongShen : MonoBehaviour
{
    //正常状态的UI
    public List<GameObject> objNormalList;

    //送审状态的Object
    public List<GameObject> objSongShenList;

    void Start()
    {
        try
        {
            if (Global.uiMsgReceive._DisplayGround.isConfigSongShen)
            {
                foreach (GameObject obj in objNormalList)
                {
                    GameObjectExpand.AFHide(obj);
                }

                foreach (GameObject obj in objSongShenList)
                {
                    GameObjectExpand.AFShow(obj);
                }
            }
            else
            {
                foreach (GameObject obj in objNormalList)
                {
                    GameObjectExpand.AFShow(obj);
                }

                foreach (GameObject obj in objSongShenList)
                {
                    GameObjectExpand.AFHide(obj);
                }
            }
        }
        catch(System.Exception ex)
        {
            LoggerHelper.Debug("Buff送审错误:" + ex.Message);
        }
    }
}
