/*
 * The shared entry type that the three boss messages above embed, either as list elements or
 * alone: three required ints, key, reliveTime and isRefresh, at fields 1 to 3.
 */
using System;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"SupremeBossInfo")]
    public class SupremeBossInfo : IExtensible
    {
        private int _key;
        [ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }
        private int _reliveTime;
        [ProtoMember(2, IsRequired = true, Name = @"reliveTime", DataFormat = DataFormat.TwosComplement)]
        public int reliveTime
        {
            get { return _reliveTime; }
            set { _reliveTime = value; }
        }
        private int _isRefresh;
        /// <summary>
        /// isRefresh is an int on the wire rather than a bool, so any value, not only 0 and 1,
        /// decodes unchanged.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"isRefresh", DataFormat = DataFormat.TwosComplement)]
        public int isRefresh
        {
            get { return _isRefresh; }
            set { _isRefresh = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
