/*
 * Deserializes the give-button reply and packs it with the role id into a dictionary under the
 * keys "msg" and "ullRoleID". It then opens flowersystemoverpanel with that dictionary. The role
 * id defaults to an empty string.
 */
using FlowerSystem;
using LogicLibrary;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    public class FlowerSystemOverPanelLogic : ModelBase
    {
        public void UpdateGetShowInfo(Stream cmd, string roleId = "") 
        {
            var msg = Global.ProtoDeserialize<s_c_ClickGiveButton_res>(cmd);
            Dictionary<string, object> mapData = new Dictionary<string, object>();
            mapData.Add("msg", msg);
            mapData.Add("ullRoleID", roleId);
            UIManager.GetInstance().Open("flowersystemoverpanel", mapData);
        }
    }
}
