/*
 * Defines PanelInfo, a protobuf-net message holding the repeated int list tabDiamond, three
 * optional scalars (nSumDiamond, nCountDown, strDes) and an optional nested ButtonState in
 * nButton. Each optional scalar keeps a nullable backing field, so being unset differs from
 * holding a default. Its getter hides the null behind 0 or an empty string. The matching Specified
 * property, together with the ShouldSerialize and Reset methods, decides whether protobuf-net
 * writes the field. nButton needs none of this, since a null reference already means absent.
 */
namespace SevenDayPacket
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XLua;

    [Hotfix, Serializable, ProtoContract(Name="PanelInfo")]
    public class PanelInfo : IExtensible
    {
        /// <summary>
        /// Readonly with a getter only, so reading a message appends to this list. No IsPacked
        /// option is set, so each element is written as its own field-1 entry.
        /// </summary>
        private readonly List<int> _tabDiamond = new List<int>();
        private int? _nSumDiamond;
        private int? _nCountDown;
        private string _strDes;
        private ButtonState _nButton;
        private IExtension extensionObject;

        [ProtoMember(1, Name="tabDiamond", DataFormat=DataFormat.TwosComplement)]
        public List<int> tabDiamond
        {
            get
            {
                return this._tabDiamond;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nSumDiamond", DataFormat=DataFormat.TwosComplement)]
        public int nSumDiamond
        {
            get
            {
                return (int) (this._nSumDiamond ?? 0);
            }
            set
            {
                this._nSumDiamond = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nSumDiamondSpecified
        {
            get
            {
                return (this._nSumDiamond != null);
            }
            set
            {
                int? nullable;
                // Changes only on a flip. Setting true while unset stores the getter's current
                // result, 0, so the field becomes present with value 0. Setting false drops it to
                // null.
                if (value == (this._nSumDiamond == null))
                {
                    PanelInfo info = this;
                    if (!value)
                    {
                        nullable = null;
                    }
                    else
                    {
                        nullable = new int?(this.nSumDiamond);
                    }
                    info._nSumDiamond = nullable;
                }
            }
        }

        /// <summary>
        /// Found by name by protobuf-net; returning false keeps field 2 off the wire.
        /// </summary>
        private bool ShouldSerializenSumDiamond()
        {
            return this.nSumDiamondSpecified;
        }

        private void ResetnSumDiamond()
        {
            this.nSumDiamondSpecified = false;
        }

        [ProtoMember(3, IsRequired=false, Name="nCountDown", DataFormat=DataFormat.TwosComplement)]
        public int nCountDown
        {
            get
            {
                return (int) (this._nCountDown ?? 0);
            }
            set
            {
                this._nCountDown = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nCountDownSpecified
        {
            get
            {
                return (this._nCountDown != null);
            }
            set
            {
                int? nullable;
                // Example: after nCountDown = 30, setting nCountDownSpecified = false nulls the
                // field, so the getter reads 0 and field 3 is skipped when serializing.
                if (value == (this._nCountDown == null))
                {
                    PanelInfo info = this;
                    if (!value)
                    {
                        nullable = null;
                    }
                    else
                    {
                        nullable = new int?(this.nCountDown);
                    }
                    info._nCountDown = nullable;
                }
            }
        }

        private bool ShouldSerializenCountDown()
        {
            return this.nCountDownSpecified;
        }

        private void ResetnCountDown()
        {
            this.nCountDownSpecified = false;
        }

        [ProtoMember(4, IsRequired=false, Name="strDes", DataFormat=DataFormat.Default)]
        public string strDes
        {
            get
            {
                // An unset string reads as an empty string rather than null, so callers need
                // strDesSpecified to detect absence.
                return (this._strDes ?? "");
            }
            set
            {
                // Assigning null here unsets the field, the same as setting strDesSpecified to
                // false.
                this._strDes = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool strDesSpecified
        {
            get
            {
                return (this._strDes != null);
            }
            set
            {
                if (value == (this._strDes == null))
                {
                    // Turning it on while unset stores the getter's empty string, making field 4
                    // present but empty.
                    this._strDes = value ? this.strDes : null;
                }
            }
        }

        private bool ShouldSerializestrDes()
        {
            return this.strDesSpecified;
        }

        private void ResetstrDes()
        {
            this.strDesSpecified = false;
        }

        /// <summary>
        /// A null nButton is left out of the output and stays null after reading a message without
        /// field 5, so check it for null before reading nButton.nState.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(5, IsRequired=false, Name="nButton", DataFormat=DataFormat.Default)]
        public ButtonState nButton
        {
            get
            {
                return this._nButton;
            }
            set
            {
                this._nButton = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
