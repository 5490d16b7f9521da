/*
 * Protobuf-net message contract with a required integer at tag 1, optional integers at tags 2 and
 * 3, a repeated integer list at tag 4 and a required boolean at tag 5. Each optional value lives
 * in a nullable field with a Specified flag and private ShouldSerialize and Reset methods, which
 * protobuf-net finds by name. Unset optional values are therefore omitted and read back as 0. The
 * two required fields are always written, even when they hold 0 or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "C_S_SpiritSymbolFusionTransform")]
    public class C_S_SpiritSymbolFusionTransform : IExtensible
    {
        private int _nTargetPos;

        /// <summary>
        /// Null means the value was never set. nAssistPos then reads 0, which looks like a real 0
        /// unless nAssistPosSpecified is checked.
        /// </summary>
        private int? _nAssistPos;

        private int? _nAssistSelectAttr;

        private List<int> _nLockAttr = new List<int>();

        private bool _bSelectAutoBuy;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "nTargetPos", DataFormat = DataFormat.TwosComplement)]
        public int nTargetPos
        {
            get
            {
                return _nTargetPos;
            }
            set
            {
                _nTargetPos = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "nAssistPos", DataFormat = DataFormat.TwosComplement)]
        public int nAssistPos
        {
            get
            {
                return _nAssistPos.GetValueOrDefault();
            }
            set
            {
                _nAssistPos = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nAssistPosSpecified
        {
            get
            {
                return _nAssistPos != null;
            }
            set
            {
                // State changes only on a real transition. Turning presence on stores 0, because
                // the field is null at that point, and turning it off discards the held value.
                if (value == (_nAssistPos == null))
                {
                    _nAssistPos = (value ? new int?(nAssistPos) : default(int?));
                }
            }
        }

        /// <summary>
        /// Returns false while nAssistPos was never assigned, which keeps tag 2 out of the output.
        /// </summary>
        private bool ShouldSerializenAssistPos()
        {
            return nAssistPosSpecified;
        }

        private void ResetnAssistPos()
        {
            // After a reset the value reads 0 and is no longer serialized.
            nAssistPosSpecified = false;
        }

        [ProtoMember(3, IsRequired = false, Name = "nAssistSelectAttr", DataFormat = DataFormat.TwosComplement)]
        public int nAssistSelectAttr
        {
            get
            {
                return _nAssistSelectAttr.GetValueOrDefault();
            }
            set
            {
                _nAssistSelectAttr = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nAssistSelectAttrSpecified
        {
            get
            {
                return _nAssistSelectAttr != null;
            }
            set
            {
                if (value == (_nAssistSelectAttr == null))
                {
                    _nAssistSelectAttr = (value ? new int?(nAssistSelectAttr) : default(int?));
                }
            }
        }

        /// <summary>
        /// Keeps tag 3 out of the output until nAssistSelectAttr has been assigned, even when it
        /// was assigned 0.
        /// </summary>
        private bool ShouldSerializenAssistSelectAttr()
        {
            return nAssistSelectAttrSpecified;
        }

        private void ResetnAssistSelectAttr()
        {
            nAssistSelectAttrSpecified = false;
        }

        /// <summary>
        /// Written unpacked, with one tag per element in list order. Duplicates stay as separate
        /// entries. The list has no setter, so a deserializer appends to it.
        /// </summary>
        [ProtoMember(4, Name = "nLockAttr", DataFormat = DataFormat.TwosComplement)]
        public List<int> nLockAttr
        {
            get
            {
                return _nLockAttr;
            }
        }

        /// <summary>
        /// DataFormat.Default encodes the bool as a varint of 0 or 1. Because the field is
        /// required, false is still sent.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "bSelectAutoBuy", DataFormat = DataFormat.Default)]
        public bool bSelectAutoBuy
        {
            get
            {
                return _bSelectAutoBuy;
            }
            set
            {
                _bSelectAutoBuy = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
