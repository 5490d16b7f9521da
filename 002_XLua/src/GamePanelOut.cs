/*
 * Holds an inspector-set target panel and message receiver; its click handler does nothing.
 */
using UnityEngine;
using LogicLibrary;

public class GamePanelOut : MonoBehaviour
{
    public enum PanelName
    {
        QUITOTHERPANEL,
    }

    public PanelName OutTarget;
    public UIMsgReceive _UIMSG;

   
    void OnClick()
    {

    }
}
