/*
 * Describes one appearance entry as three required integers: type, level and redpoint in fields 1
 * to 3. It travels as an element of appearanceList in Msg_S2C_God_Notify_SendGodSkillAllInfo, and
 * unknown fields are kept in its extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace GodSkill
{
    [Serializable, ProtoContract(Name=@"SingleAppearanceInfo")]
    public class SingleAppearanceInfo : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Required fields are always written, so a 0 here is sent explicitly rather than omitted.
        /// These field numbers must stay in step with the peer's schema.
        /// </summary>
        private int _redpoint;
        [ProtoMember(3, IsRequired = true, Name=@"redpoint", DataFormat = DataFormat.TwosComplement)]
        public int redpoint
        {
            get { return _redpoint; }
            set { _redpoint = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
