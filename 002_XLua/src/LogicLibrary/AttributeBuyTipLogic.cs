/*
 * Deserializes an activation result from the stream and broadcasts it under the
 * AttributeActiveResult key for subscribed listeners.
 */
using System.IO;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    public class AttributeBuyTipLogic : ModelBase
    {
        public const string AttributeActiveResult = "attribute_GetAttributeActiveResult";
        [Hotfix]
        public void SetAttributeIconState(Stream stream)
        {
            headIcon.S_C_ActHeadIconResult attributeIconState = Global.ProtoDeserialize<headIcon.S_C_ActHeadIconResult>(stream);
            // Subscribers must use this constant's exact string value.
            MsgDispatch.SendMsg(AttributeActiveResult, attributeIconState);
        }
    }
}
