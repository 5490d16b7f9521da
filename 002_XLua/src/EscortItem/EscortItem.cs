/*
 * Protobuf-net message contracts for escort tasks, made up of snapshot and update messages, small
 * integer-only request messages and a pop-window notice. S_C_EscortItemData bundles a task, a car
 * position and car info. S_C_UpdateTaskInfo, S_C_UpdateEscortCarInfo and S_C_EscortCarPos each
 * carry just one of those, so the same nested types are decoded from several messages. Each class
 * keeps an IExtensible extension store, so unknown fields survive a round trip. The mix of
 * expression-bodied and block accessors has no effect on the wire; only the ProtoMember numbers
 * and formats do.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace EscortItem
{
    [Serializable, ProtoContract(Name = @"S_C_EscortItemData")]
    public class S_C_EscortItemData : IExtensible
    {
        /// <summary>
        /// Required nested message at tag 1. DataFormat.Default writes it as a length-prefixed
        /// sub-message.
        /// </summary>
        private TaskInfo _taskData;
        [ProtoMember(1, IsRequired = true, Name = @"taskData", DataFormat = DataFormat.Default)]
        public TaskInfo taskData
        {
            get => _taskData;
            set => _taskData = value;
        }

        /// <summary>
        /// Optional tag 2. The explicit null initializer matches DefaultValue(null), so when the
        /// field is absent from the input the property stays null, and readers must check for null
        /// before using it.
        /// </summary>
        private EscortCarPos _escortCarPos = null;

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"escortCarPos", DataFormat = DataFormat.Default)]
        public EscortCarPos escortCarPos
        {
            get => _escortCarPos;
            set => _escortCarPos = value;
        }


        /// <summary>
        /// Follows the same optional pattern as escortCarPos, under tag 3. A snapshot can carry the
        /// task without car data, which leaves this property null.
        /// </summary>
        private EscortCarInfo _escortCarData = null;

        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"escortCarData", DataFormat = DataFormat.Default)]
        public EscortCarInfo escortCarData
        {
            get => _escortCarData;
            set => _escortCarData = value;
        }

        /// <summary>
        /// Holds fields unknown to this contract. The GetExtensionObject call below creates it on
        /// demand.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_UpdateTaskInfo")]
    public class S_C_UpdateTaskInfo : IExtensible
    {
        /// <summary>
        /// Uses the same TaskInfo contract as S_C_EscortItemData.taskData, so any change to that
        /// type affects both messages.
        /// </summary>
        private TaskInfo _taskData;
        [ProtoMember(1, IsRequired = true, Name = @"taskData", DataFormat = DataFormat.Default)]
        public TaskInfo taskData
        {
            get => _taskData;
            set => _taskData = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_UpdateEscortCarInfo")]
    public class S_C_UpdateEscortCarInfo : IExtensible
    {
        /// <summary>
        /// Here the car info is required at tag 1, while in S_C_EscortItemData it is optional at
        /// tag 3. The same type is therefore encoded under different tags depending on the message.
        /// </summary>
        private EscortCarInfo _escortCarData;
        [ProtoMember(1, IsRequired = true, Name = @"escortCarData", DataFormat = DataFormat.Default)]
        public EscortCarInfo escortCarData
        {
            get => _escortCarData;
            set => _escortCarData = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_EscortCarPos")]
    public class S_C_EscortCarPos : IExtensible
    {
        /// <summary>
        /// Required at tag 1, unlike the optional tag 2 in S_C_EscortItemData.
        /// </summary>
        private EscortCarPos _escortCarPos;
        [ProtoMember(1, IsRequired = true, Name = @"escortCarPos", DataFormat = DataFormat.Default)]
        public EscortCarPos escortCarPos
        {
            get => _escortCarPos;
            set => _escortCarPos = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"C_S_GetTask")]
    public class C_S_GetTask : IExtensible
    {
        /// <summary>
        /// Required int, so 0 is written explicitly. Under the TwosComplement varint format, a
        /// negative id costs ten bytes.
        /// </summary>
        private int _nUseItemID;
        [ProtoMember(1, IsRequired = true, Name = @"nUseItemID", DataFormat = DataFormat.TwosComplement)]
        public int nUseItemID
        {
            get => _nUseItemID;
            set => _nUseItemID = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"C_S_ChangeEscortCar")]
    public class C_S_ChangeEscortCar : IExtensible
    {
        /// <summary>
        /// Both fields are required and written even when they are 0, so every instance of this
        /// message carries tags 1 and 2.
        /// </summary>
        private int _nAutoBuy;
        [ProtoMember(1, IsRequired = true, Name = @"nAutoBuy", DataFormat = DataFormat.TwosComplement)]
        public int nAutoBuy
        {
            get => _nAutoBuy;
            set => _nAutoBuy = value;
        }

        private int _nFlag;
        [ProtoMember(2, IsRequired = true, Name = @"nFlag", DataFormat = DataFormat.TwosComplement)]
        public int nFlag
        {
            get => _nFlag;
            set => _nFlag = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"C_S_GetOnTheEscortCar")]
    public class C_S_GetOnTheEscortCar : IExtensible
    {
        /// <summary>
        /// Same layout as C_S_ChangeEscortCar.nFlag, but at tag 1 because it is this message's only
        /// field.
        /// </summary>
        private int _nFlag;
        [ProtoMember(1, IsRequired = true, Name = @"nFlag", DataFormat = DataFormat.TwosComplement)]
        public int nFlag
        {
            get => _nFlag;
            set => _nFlag = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_EventPopWindow")]
    public class S_C_EventPopWindow : IExtensible
    {
        /// <summary>
        /// Required, so a type value of 0 is still sent.
        /// </summary>
        private int _nType;
        [ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
