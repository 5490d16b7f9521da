using System;
using ProtoBuf;

namespace TitleSystem
{
    /// <summary>
    /// The title a used title item gives, decoded by TitleLogic.Result_UseTitleData, which opens
    /// the title compose panel with it. No file of the program gives the field's tag number, so id
    /// carries no ProtoMember and reads 0 after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_Use_Title_Item")]
    public class S_C_Use_Title_Item : IExtensible
    {
        public S_C_Use_Title_Item() {}

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
