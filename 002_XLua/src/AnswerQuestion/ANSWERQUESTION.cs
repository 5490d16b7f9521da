/*
 * Defines three protobuf-net message contracts, LeftDisplay, DisResult and DisRight, each holding
 * optional 32-bit integer fields. Every constructor, accessor, ShouldSerialize/Reset helper and
 * extension lookup first checks a matching static delegate field. When that field is non-null, the
 * member calls it with the instance and uses its result; otherwise the member's own body runs.
 * Optional values live in nullable backing fields, so an unset field (null) stays distinct from a
 * stored zero. The paired Specified property, ShouldSerialize method and Reset method all read or
 * change that same null state.
 */
using System;
using ProtoBuf;
using XLua;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AnswerQuestion
{
    /// <summary>
    /// Wire name LeftDisplay; fields 1 to 4 are all optional ints, so a message can carry any
    /// subset of them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LeftDisplay")]
    public class LeftDisplay : IExtensible
    {
        /// <summary>
        /// Holds data for fields this contract does not declare. It stays null until
        /// GetExtensionObject is asked with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// These delegates are static, so assigning one changes the matching member for every
        /// LeftDisplay at once. While a delegate is null, its member runs the code below it.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nQuestionId;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nQuestionId;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nQuestionIdSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nQuestionIdSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenQuestionId;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnQuestionId;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nSurplusQuestion;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nSurplusQuestion;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nSurplusQuestionSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nSurplusQuestionSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSurplusQuestion;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnSurplusQuestion;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nQuestionIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nQuestionIndex;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nQuestionIndexSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nQuestionIndexSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenQuestionIndex;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnQuestionIndex;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nTimeConsume;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nTimeConsume;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nTimeConsumeSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nTimeConsumeSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenTimeConsume;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnTimeConsume;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Runs after field initializers, so a constructor delegate sees a built object. With no
        /// delegate, the instance starts with every field unset.
        /// </summary>
        public LeftDisplay()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        /// <summary>
        /// Null means field 1 was never set or was reset. The public int property cannot show this,
        /// so callers use nQuestionIdSpecified to tell the cases apart.
        /// </summary>
        private int? _nQuestionId;
        /// <summary>
        /// Tag 1 is the field number on the wire and must match the peer's schema. Renaming the
        /// property is harmless, but changing the number breaks decoding. TwosComplement writes a
        /// plain varint, so a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nQuestionId", DataFormat = DataFormat.TwosComplement)]
        public int nQuestionId
        {
            // An unset field reads as 0, the same as a stored 0, so reading alone cannot tell
            // whether the field will be serialized.
            get => __Hotfix0_get_nQuestionId != null ? __Hotfix0_get_nQuestionId(this) : (_nQuestionId ?? default(int));
            set
            {
                // Any assignment, including 0, makes the field specified and therefore serialized.
                if (__Hotfix0_set_nQuestionId != null) __Hotfix0_set_nQuestionId(this, value);
                else _nQuestionId = value;
            }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it from property
        /// grids. It is derived from the backing field rather than stored.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool nQuestionIdSpecified
        {
            // True exactly when the backing field holds a value.
            get => __Hotfix0_get_nQuestionIdSpecified != null ? __Hotfix0_get_nQuestionIdSpecified(this) : _nQuestionId != null;
            set
            {
                // The inner test acts only when the flag would change. Setting true while unset:
                // true equals (null == null), so the field takes nQuestionId, which reads 0 unless
                // the getter delegate supplies another value. Setting false while holding 7: false
                // equals (7 == null), so the field becomes null. Setting true while holding 7, or
                // false while unset, leaves the field as it is, so a stored value survives a
                // repeated true.
                if (__Hotfix0_set_nQuestionIdSpecified != null) __Hotfix0_set_nQuestionIdSpecified(this, value);
                else
                if (value == (_nQuestionId == null))
                    _nQuestionId = value ? nQuestionId : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net uses a ShouldSerialize method named after the member to decide whether to
        /// write it. Here that follows the Specified flag, so unset fields are left out of the
        /// message.
        /// </summary>
        private bool ShouldSerializenQuestionId() => __Hotfix0_ShouldSerializenQuestionId != null ? __Hotfix0_ShouldSerializenQuestionId(this) : nQuestionIdSpecified;
        /// <summary>
        /// Follows protobuf-net's Reset naming pattern. Clearing through the Specified setter
        /// returns the field to null rather than to 0.
        /// </summary>
        private void ResetnQuestionId() { if (__Hotfix0_ResetnQuestionId != null) __Hotfix0_ResetnQuestionId(this); else nQuestionIdSpecified = false; }
        /// <summary>
        /// Field 2 follows the same unset/0/Specified rules as nQuestionId.
        /// </summary>
        private int? _nSurplusQuestion;
        [ProtoMember(2, IsRequired = false, Name=@"nSurplusQuestion", DataFormat = DataFormat.TwosComplement)]
        public int nSurplusQuestion
        {
            get => __Hotfix0_get_nSurplusQuestion != null ? __Hotfix0_get_nSurplusQuestion(this) : (_nSurplusQuestion ?? default(int));
            set
            {
                if (__Hotfix0_set_nSurplusQuestion != null) __Hotfix0_set_nSurplusQuestion(this, value);
                else _nSurplusQuestion = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nSurplusQuestionSpecified
        {
            get => __Hotfix0_get_nSurplusQuestionSpecified != null ? __Hotfix0_get_nSurplusQuestionSpecified(this) : _nSurplusQuestion != null;
            set
            {
                if (__Hotfix0_set_nSurplusQuestionSpecified != null) __Hotfix0_set_nSurplusQuestionSpecified(this, value);
                else
                if (value == (_nSurplusQuestion == null))
                    _nSurplusQuestion = value ? nSurplusQuestion : (int?)null;
            }
        }
        private bool ShouldSerializenSurplusQuestion() => __Hotfix0_ShouldSerializenSurplusQuestion != null ? __Hotfix0_ShouldSerializenSurplusQuestion(this) : nSurplusQuestionSpecified;
        private void ResetnSurplusQuestion() { if (__Hotfix0_ResetnSurplusQuestion != null) __Hotfix0_ResetnSurplusQuestion(this); else nSurplusQuestionSpecified = false; }
        /// <summary>
        /// Field 3 uses the same nullable storage and Specified logic as field 1.
        /// </summary>
        private int? _nQuestionIndex;
        [ProtoMember(3, IsRequired = false, Name=@"nQuestionIndex", DataFormat = DataFormat.TwosComplement)]
        public int nQuestionIndex
        {
            get => __Hotfix0_get_nQuestionIndex != null ? __Hotfix0_get_nQuestionIndex(this) : (_nQuestionIndex ?? default(int));
            set
            {
                if (__Hotfix0_set_nQuestionIndex != null) __Hotfix0_set_nQuestionIndex(this, value);
                else _nQuestionIndex = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nQuestionIndexSpecified
        {
            get => __Hotfix0_get_nQuestionIndexSpecified != null ? __Hotfix0_get_nQuestionIndexSpecified(this) : _nQuestionIndex != null;
            set
            {
                if (__Hotfix0_set_nQuestionIndexSpecified != null) __Hotfix0_set_nQuestionIndexSpecified(this, value);
                else
                if (value == (_nQuestionIndex == null))
                    _nQuestionIndex = value ? nQuestionIndex : (int?)null;
            }
        }
        private bool ShouldSerializenQuestionIndex() => __Hotfix0_ShouldSerializenQuestionIndex != null ? __Hotfix0_ShouldSerializenQuestionIndex(this) : nQuestionIndexSpecified;
        private void ResetnQuestionIndex() { if (__Hotfix0_ResetnQuestionIndex != null) __Hotfix0_ResetnQuestionIndex(this); else nQuestionIndexSpecified = false; }
        /// <summary>
        /// Field 4 follows the same pattern. Tag numbers 1 to 4 must stay unique within this
        /// contract.
        /// </summary>
        private int? _nTimeConsume;
        [ProtoMember(4, IsRequired = false, Name=@"nTimeConsume", DataFormat = DataFormat.TwosComplement)]
        public int nTimeConsume
        {
            // As with the other fields, an unset time reads as 0 here.
            get => __Hotfix0_get_nTimeConsume != null ? __Hotfix0_get_nTimeConsume(this) : (_nTimeConsume ?? default(int));
            set
            {
                if (__Hotfix0_set_nTimeConsume != null) __Hotfix0_set_nTimeConsume(this, value);
                else _nTimeConsume = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nTimeConsumeSpecified
        {
            get => __Hotfix0_get_nTimeConsumeSpecified != null ? __Hotfix0_get_nTimeConsumeSpecified(this) : _nTimeConsume != null;
            set
            {
                if (__Hotfix0_set_nTimeConsumeSpecified != null) __Hotfix0_set_nTimeConsumeSpecified(this, value);
                else
                if (value == (_nTimeConsume == null))
                    _nTimeConsume = value ? nTimeConsume : (int?)null;
            }
        }
        private bool ShouldSerializenTimeConsume() => __Hotfix0_ShouldSerializenTimeConsume != null ? __Hotfix0_ShouldSerializenTimeConsume(this) : nTimeConsumeSpecified;
        private void ResetnTimeConsume() { if (__Hotfix0_ResetnTimeConsume != null) __Hotfix0_ResetnTimeConsume(this); else nTimeConsumeSpecified = false; }
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            // Passing the field by ref lets the helper create and store the extension object on
            // this instance when createIfMissing is true. With false, it returns the current
            // value, which may be null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Wire name DisResult. It has two optional int fields, tags 1 and 2, using the same nullable
    /// storage, Specified flag, ShouldSerialize and Reset scheme as LeftDisplay.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DisResult")]
    public class DisResult : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// These are static like LeftDisplay's delegates but are separate fields, so a delegate set
        /// here affects only DisResult.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nChooseResult;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nChooseResult;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nChooseResultSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nChooseResultSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenChooseResult;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnChooseResult;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRight;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRight;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nRightSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nRightSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenRight;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnRight;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public DisResult()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        /// <summary>
        /// An unset field reads as 0; check nChooseResultSpecified to tell it apart from a sent 0.
        /// </summary>
        private int? _nChooseResult;
        [ProtoMember(1, IsRequired = false, Name=@"nChooseResult", DataFormat = DataFormat.TwosComplement)]
        public int nChooseResult
        {
            get => __Hotfix0_get_nChooseResult != null ? __Hotfix0_get_nChooseResult(this) : (_nChooseResult ?? default(int));
            set
            {
                if (__Hotfix0_set_nChooseResult != null) __Hotfix0_set_nChooseResult(this, value);
                else _nChooseResult = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nChooseResultSpecified
        {
            get => __Hotfix0_get_nChooseResultSpecified != null ? __Hotfix0_get_nChooseResultSpecified(this) : _nChooseResult != null;
            set
            {
                // State changes only when the flag flips. True on an unset field stores the
                // current getter result (0 by default); false on a set field stores null.
                if (__Hotfix0_set_nChooseResultSpecified != null) __Hotfix0_set_nChooseResultSpecified(this, value);
                else
                if (value == (_nChooseResult == null))
                    _nChooseResult = value ? nChooseResult : (int?)null;
            }
        }
        private bool ShouldSerializenChooseResult() => __Hotfix0_ShouldSerializenChooseResult != null ? __Hotfix0_ShouldSerializenChooseResult(this) : nChooseResultSpecified;
        private void ResetnChooseResult() { if (__Hotfix0_ResetnChooseResult != null) __Hotfix0_ResetnChooseResult(this); else nChooseResultSpecified = false; }
        /// <summary>
        /// Tag 2 follows the same rules as nChooseResult.
        /// </summary>
        private int? _nRight;
        [ProtoMember(2, IsRequired = false, Name=@"nRight", DataFormat = DataFormat.TwosComplement)]
        public int nRight
        {
            get => __Hotfix0_get_nRight != null ? __Hotfix0_get_nRight(this) : (_nRight ?? default(int));
            set
            {
                if (__Hotfix0_set_nRight != null) __Hotfix0_set_nRight(this, value);
                else _nRight = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRightSpecified
        {
            get => __Hotfix0_get_nRightSpecified != null ? __Hotfix0_get_nRightSpecified(this) : _nRight != null;
            set
            {
                if (__Hotfix0_set_nRightSpecified != null) __Hotfix0_set_nRightSpecified(this, value);
                else
                if (value == (_nRight == null))
                    _nRight = value ? nRight : (int?)null;
            }
        }
        private bool ShouldSerializenRight() => __Hotfix0_ShouldSerializenRight != null ? __Hotfix0_ShouldSerializenRight(this) : nRightSpecified;
        private void ResetnRight() { if (__Hotfix0_ResetnRight != null) __Hotfix0_ResetnRight(this); else nRightSpecified = false; }
        /// <summary>
        /// Extension handling matches LeftDisplay, with the storage kept per DisResult instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wire name DisRight, with a single optional int at tag 1. An empty message therefore decodes
    /// to an instance whose nRightAnswerSpecified is false.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DisRight")]
    public class DisRight : IExtensible
    {
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRightAnswer;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRightAnswer;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nRightAnswerSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nRightAnswerSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenRightAnswer;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnRightAnswer;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public DisRight()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        /// <summary>
        /// Stays null until assigned or decoded; ResetnRightAnswer puts it back to null.
        /// </summary>
        private int? _nRightAnswer;
        [ProtoMember(1, IsRequired = false, Name=@"nRightAnswer", DataFormat = DataFormat.TwosComplement)]
        public int nRightAnswer
        {
            get => __Hotfix0_get_nRightAnswer != null ? __Hotfix0_get_nRightAnswer(this) : (_nRightAnswer ?? default(int));
            set
            {
                if (__Hotfix0_set_nRightAnswer != null) __Hotfix0_set_nRightAnswer(this, value);
                else _nRightAnswer = value;
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRightAnswerSpecified
        {
            get => __Hotfix0_get_nRightAnswerSpecified != null ? __Hotfix0_get_nRightAnswerSpecified(this) : _nRightAnswer != null;
            set
            {
                if (__Hotfix0_set_nRightAnswerSpecified != null) __Hotfix0_set_nRightAnswerSpecified(this, value);
                else
                if (value == (_nRightAnswer == null))
                    _nRightAnswer = value ? nRightAnswer : (int?)null;
            }
        }
        private bool ShouldSerializenRightAnswer() => __Hotfix0_ShouldSerializenRightAnswer != null ? __Hotfix0_ShouldSerializenRightAnswer(this) : nRightAnswerSpecified;
        private void ResetnRightAnswer() { if (__Hotfix0_ResetnRightAnswer != null) __Hotfix0_ResetnRightAnswer(this); else nRightAnswerSpecified = false; }
        /// <summary>
        /// Unknown fields from the wire are kept in extensionObject, so they survive a decode
        /// followed by a re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
