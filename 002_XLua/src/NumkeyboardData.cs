/*
 * Passes numeric keypad lifecycle events and button presses on to a scripted logic object as named
 * MsgDispatch messages. Awake has HotInterface set up "LogicLibrary.NumkeyboardLogic" and then
 * sends this component as the awake message's argument. Each button handler sends its own message
 * with no payload.
 */
using UnityEngine;

// 数字键盘管理器
public class NumkeyboardData : CustomBehavior
{
    /// <summary>
    /// Not read here; it is reachable through the component sent with the awake message.
    /// </summary>
    public Transform mObj = null;
    public const int defaultLocalPosX = 0;
    public const int defaultLocalPosY = 0;

    private void Awake()
    {
        // The logic object is set up first, and the awake message is sent after it.
        HotInterface.InitObject("LogicLibrary.NumkeyboardLogic");
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Awake",this);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_OnDestroy");
    }

    /// <summary>
    /// The argument is passed on unchanged.
    /// </summary>
    public override void Init(object param)
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_AFUIInit", param);
    }

    /// <summary>
    /// Keys are told apart only by message name, since no digit value is sent.
    /// </summary>
    public void Zero_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Zero_Click");
    }

    public void One_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_One_Click");
    }   
    
    public void Two_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Two_Click");
    } 
    
    public void Three_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Three_Click");
    }   
    
    public void Four_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Four_Click");
    } 
    
    public void Five_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Five_Click");
    }    
    public void Six_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Six_Click");
    }    
    public void Seven_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Seven_Click");
    }    
    public void Eight_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Eight_Click");
    }    
    public void Nine_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Nine_Click");
    }    
    public void Delet_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Delet_Click");
    }    
    public void Enter_Click()
    {
        AllaNor.MsgDispatch.SendMsg("Numkeyboard_Enter_Click");
    }
}
