/*
 * Declares plain data classes that protobuf-net turns into protocol-buffer bytes and back, one
 * class per message, with each public property bound to a numbered field by its ProtoMember
 * attribute. The classes hold no logic: a sender fills properties and serializes, and a receiver
 * deserializes into a fresh instance created through the parameterless constructor. Nested
 * messages such as WeaponAttribute, ActionRecord, DeltaValue or GuildCombat are written inside the
 * outer message as length-prefixed sub-messages. The classes ending in Req and Res come in
 * same-named pairs, and every such pair carries an int callback field. Field numbers and data
 * formats, not property names, decide the bytes, so both ends of the connection must declare them
 * identically.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    /// <summary>
    /// Describes one piece of equipment. guid, equipmentID and qualityLevel are marked required and
    /// are therefore written on every serialization, even when zero. Every other scalar is
    /// optional: it is dropped from the bytes when it equals zero and reads back as zero when
    /// absent.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="Equipment")]
    public class Equipment 
    {
        /// <summary>
        /// protobuf-net builds instances through a parameterless constructor when it reads a
        /// message, so this empty constructor, like the identical ones in every class below, has to
        /// remain available.
        /// </summary>
        public Equipment()
        {            

        }
        
        /// <summary>
        /// Field 1 is written as a length-delimited byte string. Because it is required, a non-null
        /// empty array is still emitted as a key followed by a zero length rather than being
        /// skipped.
        /// </summary>
        private byte[] _guid;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="guid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A value of 5 costs one byte after the
        /// key, but any negative value is sign-extended and takes ten bytes.
        /// </summary>
        private int _equipmentID;
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="equipmentID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int equipmentID
        {
            get { return _equipmentID; }
            set { _equipmentID = value; }
        }
        /// <summary>
        /// The initial value matches the DefaultValue attribute. protobuf-net skips writing the
        /// field when the value equals that default, and a reader that finds the field absent keeps
        /// this initial zero. A zero therefore round-trips as no bytes at all, and every optional
        /// scalar below follows the same pairing.
        /// </summary>
        private int _element = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int element
        {
            get { return _element; }
            set { _element = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _experience = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int experience
        {
            get { return _experience; }
            set { _experience = value; }
        }
        private int _additionalBattlePower = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="additionalBattlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int additionalBattlePower
        {
            get { return _additionalBattlePower; }
            set { _additionalBattlePower = value; }
        }
        /// <summary>
        /// Repeated field 7 has a getter and no setter, so deserialization adds decoded values to
        /// this existing list instead of replacing it. Reading into an instance that already holds
        /// entries appends to them. It is not packed, so each element gets its own key: skillID {3,
        /// 4} is written as 56, 3, 56, 4. An empty list writes nothing, and the property is never
        /// null because the list is created here.
        /// </summary>
        private readonly List<int> _skillID = new List<int>();
        [global::ProtoBuf.ProtoMember(7, Name="skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> skillID
        {
            get { return _skillID; }
        }
        

        /// <summary>
        /// Each WeaponAttribute is written as its own length-prefixed nested message under field 8,
        /// in list order. On reading, each one is appended to this list.
        /// </summary>
        private readonly List<WeaponAttribute> _weaponAttribute = new List<WeaponAttribute>();
        [global::ProtoBuf.ProtoMember(8, Name="weaponAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeaponAttribute> weaponAttribute
        {
            get { return _weaponAttribute; }
        }
        private int _battlePower = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battlePower
        {
            get { return _battlePower; }
            set { _battlePower = value; }
        }
        private int _polishLevel = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="polishLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int polishLevel
        {
            get { return _polishLevel; }
            set { _polishLevel = value; }
        }
        /// <summary>
        /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3 before varint encoding, so small negative times
        /// stay short. A reader must declare the same format: -1 is sent as 1, and a TwosComplement
        /// reader would take it back as 1.
        /// </summary>
        private long _polishTime = default(long);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="polishTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long polishTime
        {
            get { return _polishTime; }
            set { _polishTime = value; }
        }
        /// <summary>
        /// Required, so its field-12 key (byte 96) and value are always present even when the level
        /// is zero. protobuf-net emits fields in tag order, so this field comes after field 11 in
        /// the bytes.
        /// </summary>
        private int _qualityLevel;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="qualityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qualityLevel
        {
            get { return _qualityLevel; }
            set { _qualityLevel = value; }
        }
    }
    
    /// <summary>
    /// Request whose fields are numbered from 2; tag numbers need not be contiguous. An instance
    /// with a null newWeaponGuid and a zero callback serializes to an empty byte sequence.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="EquipWeaponReq")]
    public class EquipWeaponReq 
    {
        public EquipWeaponReq()
        {            

        }
        
        /// <summary>
        /// default(byte[]) is null, so a null guid is omitted from the output, and an absent field
        /// reads back as null. Code that consumes this property has to handle null.
        /// </summary>
        private byte[] _newWeaponGuid = default(byte[]);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="newWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] newWeaponGuid
        {
            get { return _newWeaponGuid; }
            set { _newWeaponGuid = value; }
        }
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
    
    /// <summary>
    /// Response counterpart. The same-named properties sit on different tags here: newWeaponGuid is
    /// field 4 (field 2 in the request) and callback is field 2 (field 3 there). Each message must
    /// be read with its own type.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="EquipWeaponRes")]
    public class EquipWeaponRes 
    {
        public EquipWeaponRes()
        {            

        }
        
        /// <summary>
        /// Because result is optional with a default of zero, a zero result is never written. After
        /// reading, a reader cannot tell a zero result from one the sender left out.
        /// </summary>
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private byte[] _newWeaponGuid = default(byte[]);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="newWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] newWeaponGuid
        {
            get { return _newWeaponGuid; }
            set { _newWeaponGuid = value; }
        }
    }
    
    /// <summary>
    /// Pairs a required eventIdx with a list of EventTargetRecord entries. With eventIdx 0 and an
    /// empty list, the message is just the two bytes 8, 0.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="EventRecord")]
    public class EventRecord 
    {
        public EventRecord()
        {            

        }
        
        private int _eventIdx;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="eventIdx", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int eventIdx
        {
            get { return _eventIdx; }
            set { _eventIdx = value; }
        }
        

        /// <summary>
        /// Each EventTargetRecord is a length-prefixed sub-message under field 2, appended on read
        /// to this list, which has no setter.
        /// </summary>
        private readonly List<EventTargetRecord> _eventTargetRecords = new List<EventTargetRecord>();
        [global::ProtoBuf.ProtoMember(2, Name="eventTargetRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EventTargetRecord> eventTargetRecords
        {
            get { return _eventTargetRecords; }
        }

    }
    
    /// <summary>
    /// Five required ints at fields 1 through 5 are written every time, zeros included. The
    /// smallest instance is therefore ten bytes, a one-byte key and a one-byte zero per field, plus
    /// passiveActionRecord when that reference is set.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="EventTargetRecord")]
    public class EventTargetRecord 
    {
        public EventTargetRecord()
        {            

        }
        
        private int _targetIndex;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="targetIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int targetIndex
        {
            get { return _targetIndex; }
            set { _targetIndex = value; }
        }
        private int _eventType;
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="eventType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private int _testType;
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="testType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int testType
        {
            get { return _testType; }
            set { _testType = value; }
        }
        /// <summary>
        /// Inside this setter the keyword value names the incoming argument, not the property of
        /// the same name. The assignment therefore stores the new number in _value.
        /// </summary>
        private int _value;
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _value1;
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name="value1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        /// <summary>
        /// Optional nested ActionRecord. A null reference is not written, and if the field is
        /// absent it stays null after reading, so consumers check for null before use.
        /// </summary>
        private ActionRecord _passiveActionRecord = default(ActionRecord);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="passiveActionRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ActionRecord))]
        public ActionRecord passiveActionRecord
        {
            get { return _passiveActionRecord; }
            set { _passiveActionRecord = value; }
        }
    }
    
    /// <summary>
    /// Holds only an optional callback. With callback 0 the message is empty; with callback 7 it is
    /// the bytes 8, 7.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="ExchangeGameMoneyReq")]
    public class ExchangeGameMoneyReq 
    {
        public ExchangeGameMoneyReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
    
    /// <summary>
    /// callback is field 1 and result is field 2 here, while FinishStoryQuestRes uses the reverse.
    /// Check tag numbers per class rather than assuming a shared layout.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="ExchangeGameMoneyRes")]
    public class ExchangeGameMoneyRes 
    {
        public ExchangeGameMoneyRes()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
    
    /// <summary>
    /// Three optional ints, each dropped from the bytes when zero. A rate of 0 cannot be told apart
    /// from an absent rate after reading. The class only carries the values and derives none from
    /// another.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="ExchangeSetting")]
    public class ExchangeSetting 
    {
        public ExchangeSetting()
        {            

        }
        
        private int _currencyType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        private int _fromCurrencyType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fromCurrencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fromCurrencyType
        {
            get { return _fromCurrencyType; }
            set { _fromCurrencyType = value; }
        }
        private int _rate = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
    }
    
    /// <summary>
    /// The bools use the Default format, a one-byte varint of 0 or 1. false is omitted because it
    /// equals default(bool).
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="Facade")]
    public class Facade 
    {
        public Facade()
        {            

        }
        
        private int _facadeID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="facadeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int facadeID
        {
            get { return _facadeID; }
            set { _facadeID = value; }
        }
        private bool _isEquipped = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="isEquipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isEquipped
        {
            get { return _isEquipped; }
            set { _isEquipped = value; }
        }
        private bool _isDefault = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="isDefault", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
        /// <summary>
        /// RemainTime and timeDuration are longs encoded as TwosComplement. This differs from the
        /// ZigZag longs in Equipment and FollowerWorkInfo, so a negative value here takes ten bytes
        /// after the key.
        /// </summary>
        private long _RemainTime = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long RemainTime
        {
            get { return _RemainTime; }
            set { _RemainTime = value; }
        }
        private long _timeDuration = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
    }
    
    /// <summary>
    /// Combines an optional callback, a required guid and a repeated list of DeltaValue messages.
    /// The guid is written on every serialization, while a callback of 0 and an empty materials
    /// list add nothing.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FillUpgradeEquipmentQualityMaterialReq")]
    public class FillUpgradeEquipmentQualityMaterialReq 
    {
        public FillUpgradeEquipmentQualityMaterialReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private byte[] _guid;
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="guid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        

        /// <summary>
        /// Each DeltaValue becomes one length-prefixed sub-message under field 3, in list order.
        /// Since the list has no setter, deserializing into a reused instance appends to the
        /// entries already there, so read each message into a fresh instance.
        /// </summary>
        private readonly List<DeltaValue> _materials = new List<DeltaValue>();
        [global::ProtoBuf.ProtoMember(3, Name="materials", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DeltaValue> materials
        {
            get { return _materials; }
        }

    }
    
    /// <summary>
    /// Carries only callback and result. When both are zero the serialized message is empty.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FillUpgradeEquipmentQualityMaterialRes")]
    public class FillUpgradeEquipmentQualityMaterialRes 
    {
        public FillUpgradeEquipmentQualityMaterialRes()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
    
    /// <summary>
    /// All three fields are optional. A null weaponGuid is left out entirely and reaches the
    /// receiver as null. A zero questID is likewise absent on the wire.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FinishStoryQuestReq")]
    public class FinishStoryQuestReq 
    {
        public FinishStoryQuestReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _questID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
        private byte[] _weaponGuid = default(byte[]);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] weaponGuid
        {
            get { return _weaponGuid; }
            set { _weaponGuid = value; }
        }
    }
    
    /// <summary>
    /// result is field 1 and callback field 2, while questID at field 3 returns the quest number
    /// next to the outcome.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FinishStoryQuestRes")]
    public class FinishStoryQuestRes 
    {
        public FinishStoryQuestRes()
        {            

        }
        
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _questID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
    }
    
    /// <summary>
    /// Five of its longs are time values: startWorkTime, timeDuration, endWorkTime, stealMoment and
    /// gatherMoment, and all use ZigZag. The class stores each one independently and computes none
    /// from the others. It also carries optional reward ints, an optional nested MasterFollowerUnit
    /// and a repeated list of StealMessage entries.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FollowerWorkInfo")]
    public class FollowerWorkInfo 
    {
        public FollowerWorkInfo()
        {            

        }
        
        /// <summary>
        /// Worked ZigZag case: 300 becomes 600 before varint encoding and takes two bytes, while -1
        /// becomes 1 and takes one.
        /// </summary>
        private long _startWorkTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="startWorkTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long startWorkTime
        {
            get { return _startWorkTime; }
            set { _startWorkTime = value; }
        }
        private long _timeDuration = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="timeDuration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
        private int _followerAccountID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="followerAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int followerAccountID
        {
            get { return _followerAccountID; }
            set { _followerAccountID = value; }
        }
        private long _endWorkTime = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="endWorkTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long endWorkTime
        {
            get { return _endWorkTime; }
            set { _endWorkTime = value; }
        }
        private long _stealMoment = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="stealMoment", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long stealMoment
        {
            get { return _stealMoment; }
            set { _stealMoment = value; }
        }
        private long _gatherMoment = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="gatherMoment", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long gatherMoment
        {
            get { return _gatherMoment; }
            set { _gatherMoment = value; }
        }
        
        /// <summary>
        /// Optional nested message. It is not written when null and stays null when absent on read.
        /// </summary>
        private MasterFollowerUnit _masterFollowerUnit = default(MasterFollowerUnit);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="masterFollowerUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MasterFollowerUnit))]
        public MasterFollowerUnit masterFollowerUnit
        {
            get { return _masterFollowerUnit; }
            set { _masterFollowerUnit = value; }
        }
        private int _RewardOfTurn = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="RewardOfTurn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RewardOfTurn
        {
            get { return _RewardOfTurn; }
            set { _RewardOfTurn = value; }
        }
        /// <summary>
        /// Optional int, so a zero StolenReward produces no bytes and reads back as zero.
        /// </summary>
        private int _StolenReward = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="StolenReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int StolenReward
        {
            get { return _StolenReward; }
            set { _StolenReward = value; }
        }
        

        /// <summary>
        /// Repeated StealMessage messages at field 10. The key byte 82 (field 10, length-delimited)
        /// is written once before each element. On read, elements are appended to this list, which
        /// has no setter.
        /// </summary>
        private readonly List<StealMessage> _stealMessage = new List<StealMessage>();
        [global::ProtoBuf.ProtoMember(10, Name="stealMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StealMessage> stealMessage
        {
            get { return _stealMessage; }
        }
    }
    
    /// <summary>
    /// Wraps an optional friendType int between two optional nested messages. Either nested
    /// reference may be null after reading if the sender did not set it.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="Friend")]
    public class Friend 
    {
        public Friend()
        {            

        }
        
        private SocialUnit _socialUnit = default(SocialUnit);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="socialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SocialUnit))]
        public SocialUnit socialUnit
        {
            get { return _socialUnit; }
            set { _socialUnit = value; }
        }
        private int _friendType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendType
        {
            get { return _friendType; }
            set { _friendType = value; }
        }
        private FriendUnit _friendUnit = default(FriendUnit);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="friendUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FriendUnit))]
        public FriendUnit friendUnit
        {
            get { return _friendUnit; }
            set { _friendUnit = value; }
        }
    }
    
    [ProtoBuf.ProtoContractAttribute(Name="FriendUnit")]
    public class FriendUnit 
    {
        public FriendUnit()
        {            

        }
        
        /// <summary>
        /// Single optional bool. When it is false the whole FriendUnit serializes to zero bytes;
        /// when it is true it is the two bytes 8, 1.
        /// </summary>
        private bool _isSeekSaveHelp = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="isSeekSaveHelp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSeekSaveHelp
        {
            get { return _isSeekSaveHelp; }
            set { _isSeekSaveHelp = value; }
        }
    }
    
    /// <summary>
    /// Request holding two weapon guids as optional byte arrays plus luckyStoneID and
    /// randomBufferIndex. A zero int is omitted, so the receiver sees 0 and "not set" the same way.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FuseWeaponReq")]
    public class FuseWeaponReq 
    {
        public FuseWeaponReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// A null baseWeapon is omitted and reads back as null. A non-null empty array is written
        /// as a key and a zero length.
        /// </summary>
        private byte[] _baseWeapon = default(byte[]);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="baseWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] baseWeapon
        {
            get { return _baseWeapon; }
            set { _baseWeapon = value; }
        }
        private byte[] _fusionWeapon = default(byte[]);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="fusionWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] fusionWeapon
        {
            get { return _fusionWeapon; }
            set { _fusionWeapon = value; }
        }
        private int _luckyStoneID = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="luckyStoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int luckyStoneID
        {
            get { return _luckyStoneID; }
            set { _luckyStoneID = value; }
        }
        private int _randomBufferIndex = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="randomBufferIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int randomBufferIndex
        {
            get { return _randomBufferIndex; }
            set { _randomBufferIndex = value; }
        }
    }
    
    /// <summary>
    /// Response carrying baseWeapon and fusionWeapon at fields 3 and 4, where the request uses 2
    /// and 3. It also holds a repeated WeaponAttribute list at field 5.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="FuseWeaponRes")]
    public class FuseWeaponRes 
    {
        public FuseWeaponRes()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private byte[] _baseWeapon = default(byte[]);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="baseWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] baseWeapon
        {
            get { return _baseWeapon; }
            set { _baseWeapon = value; }
        }
        private byte[] _fusionWeapon = default(byte[]);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="fusionWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] fusionWeapon
        {
            get { return _fusionWeapon; }
            set { _fusionWeapon = value; }
        }
        

        /// <summary>
        /// Each WeaponAttribute is a length-prefixed sub-message under field 5. Reading appends to
        /// this list, which has no setter.
        /// </summary>
        private readonly List<WeaponAttribute> _weaponAttribute = new List<WeaponAttribute>();
        [global::ProtoBuf.ProtoMember(5, Name="weaponAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeaponAttribute> weaponAttribute
        {
            get { return _weaponAttribute; }
        }
    }
    
    /// <summary>
    /// Request with nothing but an optional callback. A zero callback makes it an empty message.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="GetDungeonOwnerMoneyReq")]
    public class GetDungeonOwnerMoneyReq 
    {
        public GetDungeonOwnerMoneyReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
    
    [ProtoBuf.ProtoContractAttribute(Name="GetDungeonOwnerMoneyRes")]
    public class GetDungeonOwnerMoneyRes 
    {
        public GetDungeonOwnerMoneyRes()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// money is an optional TwosComplement int, so zero is omitted and reads back as zero,
        /// while a negative amount would take ten bytes after the key.
        /// </summary>
        private int _money = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
    }
    
    /// <summary>
    /// Request with only an optional callback. Its serialized form is empty when the callback is
    /// zero.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="GetGuildMonsterRewardReq")]
    public class GetGuildMonsterRewardReq 
    {
        public GetGuildMonsterRewardReq()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
    
    [ProtoBuf.ProtoContractAttribute(Name="GetGuildMonsterRewardRes")]
    public class GetGuildMonsterRewardRes 
    {
        public GetGuildMonsterRewardRes()
        {            

        }
        
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        

        /// <summary>
        /// Repeated ints at field 3, unpacked, so key byte 24 precedes each value. For rewardItems
        /// {10, -1}, the 10 is written as 24, 10, while the -1 takes key 24 plus ten bytes in
        /// TwosComplement. Reading appends to this list, which has no setter.
        /// </summary>
        private readonly List<int> _rewardItems = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name="rewardItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> rewardItems
        {
            get { return _rewardItems; }
        }
        
        /// <summary>
        /// Optional nested GuildCombat. It is not written when null and remains null when the field
        /// is absent.
        /// </summary>
        private GuildCombat _guildCombat = default(GuildCombat);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="guildCombat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildCombat))]
        public GuildCombat guildCombat
        {
            get { return _guildCombat; }
            set { _guildCombat = value; }
        }
    }
    
}
