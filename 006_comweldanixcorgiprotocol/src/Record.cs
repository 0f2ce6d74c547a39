
/*
 * Defines the combat record query built around a combatGuid byte array. The request carries the
 * GUID and a callback. The reply carries a result, an optional CombatResult in combatRecord, the
 * callback and the GUID again. The GUID and the result are marked required, so the result is
 * serialized even when it is 0.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryCombatRecordReq")]
    public class QueryCombatRecordReq
    {
        private byte[] _combatGuid;
        private int _callback;

        /// <summary>
        /// With DataFormat.Default the byte array is written as a length-prefixed field 1, its
        /// bytes copied to the wire unchanged.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "combatGuid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] combatGuid
        {
            get { return _combatGuid; }
            set
            {
                _combatGuid = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryCombatRecordRes")]
    public class QueryCombatRecordRes
    {
        private int _result;
        private CombatResult _combatRecord;
        private int _callback;
        /// <summary>
        /// In the reply the GUID is sent under field 4, after result, combatRecord and callback,
        /// not under field 1 as in the request.
        /// </summary>
        private byte[] _combatGuid;

        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }
        /// <summary>
        /// The property is named combatRecord but typed CombatResult; DefaultValue(null) keeps it
        /// off the wire when unset, and it stays null after reading a reply without field 2.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "combatRecord", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public CombatResult combatRecord
        {
            get { return _combatRecord; }
            set
            {
                _combatRecord = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = "combatGuid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] combatGuid
        {
            get { return _combatGuid; }
            set
            {
                _combatGuid = value;
            }
        }
    }
}
