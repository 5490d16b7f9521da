/*
 * Integer codes for chat channel types, held as constants on a component.
 */
using UnityEngine;
using AllaNor;

public class GameChatType : MonoBehaviour
{
    //客户端ChatPanelData和ChatSelectData中声明的含义相同，该值修改过，修改时连同ChatPanelData和ChatSelectData一起修改
    public const int INVALID = -1;
    public const int PERSONAL = 0;
    public const int WORLD = 1;
    public const int GUILD = 2;
    public const int TEAM = 3;
    public const int FUJIN = 4;
    public const int ZHUBO = 5;
    public const int SYSTEM = 6;
    public const int NOTICE = 7;
    /// <summary>
    /// Codes from 100 up sit apart from the 0 to 7 channel range.
    /// </summary>
    public const int ALLCHANEL = 100;
    public const int TRUMPET = 101;
    public const int COMMON = 102;

}
