using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TipsPanelSpace
{
    /// <summary>
    /// A tip panel the server asks the client to show (UIMsgReceive, message 1003/1), handled by
    /// UIMsgReceive.HandleTipsPanelInfo: the TipsPanelDef id, the text, the buttons and, optional,
    /// data appended to a script callback. No file of the program gives the tag numbers, so the
    /// fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TipsPanelInfo")]
    public class TipsPanelInfo : IExtensible
    {
        public TipsPanelInfo() {}

        private int _nPanelID;
        public int nPanelID
        {
            get { return _nPanelID; }
            set { _nPanelID = value; }
        }
        private string _strContent;
        public string strContent
        {
            get { return _strContent; }
            set { _strContent = value; }
        }
        private readonly List<TipsPanelButton> _buttonList = new List<TipsPanelButton>();
        public List<TipsPanelButton> buttonList
        {
            get { return _buttonList; }
        }

        /// <summary>
        /// Null while not given; luadataSpecified tells a given value from none.
        /// </summary>
        private string _luadata;
        public string luadata
        {
            get { return _luadata ?? ""; }
            set { _luadata = value; }
        }
        public bool luadataSpecified
        {
            get { return _luadata != null; }
            set { if (value == (_luadata == null)) _luadata = value ? this.luadata : null; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
