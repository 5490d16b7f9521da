/*
 * Protobuf-net contract with one optional int. A nullable backing field tracks whether the int is
 * present, so a value of 0 that was set stays distinct from one that was never set.
 */
namespace Zdfb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="IconFlag")]
    public class IconFlag : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent, and the getter then reads as 0.
        /// </summary>
        private int? _nAppear;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nAppear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAppear
        {
            get { return _nAppear ?? default(int); }
            set { _nAppear = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAppearSpecified
        {
            get { return _nAppear != null; }
            set
            {
                // Only a change of presence acts. Setting true on an absent field stores 0, the
                // getter's fallback, and marks it present. Setting false drops the value. Setting
                // the state it already has does nothing.
                if (value == (_nAppear == null))
                    _nAppear = value ? this.nAppear : (int?)null;
            }
        }
        /// <summary>
        /// Private and found by name, these let protobuf-net write field 1 only while a value is
        /// present, and let Reset clear it.
        /// </summary>
        private bool ShouldSerializenAppear() { return nAppearSpecified; }
        private void ResetnAppear() { nAppearSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
