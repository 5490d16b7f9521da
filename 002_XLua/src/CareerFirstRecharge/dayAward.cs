using System;
using System.Collections.Generic;
using ProtoBuf;

namespace CareerFirstRecharge
{
    /// <summary>
    /// One day of the first-recharge rewards in s_c_get_base_data.infos: day id (from 1), the day
    /// and button captions, the claim state (0 not reached, 1 claimable, 2 claimed), the model or
    /// picture to show and the rewards. No file of the program gives the tag numbers, so the
    /// fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"dayAward")]
    public class dayAward : IExtensible
    {
        public dayAward() {}

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _dayBtnName;
        public string dayBtnName
        {
            get { return _dayBtnName; }
            set { _dayBtnName = value; }
        }
        private string _awardBtnName;
        public string awardBtnName
        {
            get { return _awardBtnName; }
            set { _awardBtnName = value; }
        }
        private int _awardState;
        public int awardState
        {
            get { return _awardState; }
            set { _awardState = value; }
        }
        private string _ModelParam;
        public string ModelParam
        {
            get { return _ModelParam; }
            set { _ModelParam = value; }
        }
        private readonly List<itemInfo> _itemList = new List<itemInfo>();
        public List<itemInfo> itemList
        {
            get { return _itemList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
