/*
 * Connects the light weapon panel to the server under the proto name LightWeaponSystem. Send_
 * methods pass requests with numeric codes, while Update_ and Result_ methods deserialize replies
 * and forward them through AllaNor.MsgDispatch under the LightW_ keys. A static map from slot
 * position to inscription ids is built lazily from JsonDB and tells which inscriptions open at a
 * weapon slot.
 */
using XLua;
using System;
using System.Collections.Generic;
using LightWeaponSystem;
using System.IO;

namespace DataLibrary
{
    [Hotfix]
    public class LightWeaponSystemViewData : ModelBase
    {
        public const string ProtoName = "LightWeaponSystem";
        public const string LightW_UpdateOpenInfo = "LightW_UpdateOpenInfo";
        public const string LightW_SetResult = "LightW_SetResult";
        public const string LightW_InscriptionSetResult = "LightW_InscriptionSetResult";
        public const string LightW_StrengthenResult = "LightW_StrengthenResult";
        public const string LightW_UpSkillResult = "LightW_UpSkillResult";

        public const string LightW_SelectItem = "LightW_SelectItem";
        public const string LightW_SelectInscriptItem = "LightW_SelectInscriptItem";
        public const string LightW_UpdateInsctiptItem = "LightW_UpdateInsctiptItem";
        public const string LightW_SelectPos = "LightW_SelectPos";

        public static int selectPos;    //当前选择的是那个武器的槽位
        //所有符文各在什么位置开启
        static Dictionary<int, List<int>> inscriptInPosDic = null;
        [DoNotGen]
        public static List<int> GetPosInscript(int Pos)
        {
            // The map is built on the first call and reused by every later call.
            if (inscriptInPosDic == null)
            {
                inscriptInPosDic = new Dictionary<int, List<int>>();
                foreach(var dbItem in JsonDB.lightWeaponInscriptionDBDict.Values)
                {
                    // _pos holds positions separated by '|', and each position gets this entry's
                    // id. For example, id 7 with _pos "1|3" is added to the lists for 1 and 3.
                    // int.Parse throws on a non-numeric segment; the dictionary is already
                    // assigned by then, so later calls skip the build.
                    string[] posStr = dbItem._pos.Split('|');
                    foreach(var str in posStr)
                    {
                        int num = int.Parse(str);
                        if(!inscriptInPosDic.ContainsKey(num))
                        {
                            inscriptInPosDic.Add(num, new List<int>());
                        }
                        // An entry that lists the same position twice appears twice in that
                        // position's list.
                        inscriptInPosDic[num].Add(dbItem._id);
                    }
                }
            }

            // Throws KeyNotFoundException when no entry lists Pos. It returns the cached list
            // itself, so a caller that modifies it changes the cache for everyone.
            return inscriptInPosDic[Pos];
        }

        public void Send_OpenInfo()
        {
            // Codes used under this proto: 100 open, 200 set weapon, 300 set inscription, 400
            // compose, 401 upgrade weapon, 402 upgrade skill.
            Global.mInterClient.LuaMsg(ProtoName, 100, "");
        }

        public void Send_SetLightWeapon(int nType, int nId)
        {
            C_S_LightWeaponHandle req = new LightWeaponSystem.C_S_LightWeaponHandle { nType = nType, nId = nId };
            Global.SendLuaMsg(ProtoName, 200, req);
        }

        public void Send_SetInscription(int nType, int nId, int nPos, int nItemId)
        {
            // The request carries nType, nPos and nItemId.
            C_S_InscriptionHandle nInfo = new LightWeaponSystem.C_S_InscriptionHandle
            {
                nType = nType,
                nPos = nPos,
                nItemId = nItemId
            };

            Global.SendLuaMsg(ProtoName, 300, nInfo);
        }

        public void Send_Compose(int nTypeId)
        {
            C_S_OneKeyCompose nInfo = new C_S_OneKeyCompose { nTypeId = nTypeId };
            Global.SendLuaMsg(ProtoName, 400, nInfo);
        }

        public void Send_UpWeapon()
        {
            // The weapon upgrade has no body, so it goes through LuaMsg with an empty string.
            Global.mInterClient.LuaMsg(ProtoName, 401, "");
        }

        public void Send_UpSkill(int nSkillId)
        {
            C_S_UpSkill nInfo = new C_S_UpSkill { nSkillId = nSkillId };
            Global.SendLuaMsg(ProtoName, 402, nInfo);
        }

        public void Result_UpSkilllSucc(Stream stream)
        {
            // Every reply handler deserializes one message type and forwards it unchanged under
            // its LightW_ key.
            S_C_UpSkillSucc nInfo = Global.ProtoDeserialize<S_C_UpSkillSucc>(stream);
            AllaNor.MsgDispatch.SendMsg(LightW_UpSkillResult, nInfo, false);
        }

        public void Result_StrengthenSucc(Stream stream)
        {
            S_C_StrengthenSucc nInfo = Global.ProtoDeserialize<S_C_StrengthenSucc>(stream);
            AllaNor.MsgDispatch.SendMsg(LightW_StrengthenResult, nInfo, false);
        }

        public void Result_SetInscription(Stream stream)
        {
            S_C_InscriptionHandleSuccess nInfo = Global.ProtoDeserialize<S_C_InscriptionHandleSuccess>(stream);
            AllaNor.MsgDispatch.SendMsg(LightW_InscriptionSetResult, nInfo, false);
        }

        public void Result_SetLightWeapon(Stream stream)
        {
            S_C_LightWeaponHandleSuccess nInfo = Global.ProtoDeserialize<S_C_LightWeaponHandleSuccess>(stream);
            AllaNor.MsgDispatch.SendMsg(LightW_SetResult, nInfo, false);
        }

        public void Update_OpenInfo(Stream stream)
        {
            S_C_LightWeapon_Panel nInfo = Global.ProtoDeserialize<S_C_LightWeapon_Panel>(stream);
            AllaNor.MsgDispatch.SendMsg(LightW_UpdateOpenInfo, nInfo, false);
        }

    }
}
