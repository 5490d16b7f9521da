/*
 * On start, attaches the logic named AFQuickButtonHandlerLogic to this object.
 */
using UnityEngine;

public class AFQuickButtonHandlerData : AFBaseData
{
    void Start()
    {
        LoadLogic("AFQuickButtonHandlerLogic");
    }
}
