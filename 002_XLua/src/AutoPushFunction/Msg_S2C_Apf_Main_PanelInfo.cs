/*
 * Carries three repeated fields, one of ints and two of strings. protobuf-net appends into them on
 * deserialize, because the lists exist from construction and cannot be replaced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace AutoPushFunction
{
	[Serializable, ProtoContract(Name = @"Msg_S2C_Apf_Main_PanelInfo")]
	public class Msg_S2C_Apf_Main_PanelInfo : IExtensible
	{
		/// <summary>
		/// The lists must exist before deserialization. With get-only properties, protobuf-net
		/// reads each list through its getter and adds elements to it, and without these
		/// allocations it would hit null.
		/// </summary>
		public Msg_S2C_Apf_Main_PanelInfo()
		{
			this._nKey = new List<int>();
			this._strDisNum = new List<string>();
			this._strDisActivation = new List<string>();
		}
        private readonly System.Collections.Generic.List<int> _nKey;
        /// <summary>
        /// This repeated field is not packed, so each int is written as its own tagged varint. An
        /// empty list writes nothing, and the decoder sees it as empty again.
        /// </summary>
        [ProtoMember(1, Name = @"nKey", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> nKey
        {
            get => _nKey;
        }

        private readonly System.Collections.Generic.List<string> _strDisNum;
        /// <summary>
        /// Each string is a separate length-delimited entry under tag 2. Element order is kept.
        /// </summary>
        [ProtoMember(2, Name = @"strDisNum", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<string> strDisNum
        {
            get => _strDisNum;
        }

        private readonly System.Collections.Generic.List<string> _strDisActivation;
        [ProtoMember(3, Name = @"strDisActivation", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<string> strDisActivation
        {
            get => _strDisActivation;
        }

        private  ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension  IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
