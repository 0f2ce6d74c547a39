/*
 * Declares protobuf-net message contracts. Each class keeps its state in private fields and
 * exposes them through properties whose ProtoMember attributes give the wire tag number, the
 * integer encoding and the default value. ProtoBuf's serializer reads those attributes, so the
 * classes hold no logic of their own and all encoding and decoding happens in the library. Most
 * types come in Req and Res pairs that both carry a callback integer, and every Res type here also
 * carries a result integer. Optional scalars equal to their declared default are left off the
 * wire, so a receiver cannot tell a sent zero from an absent field. Class-typed members are
 * encoded as length-prefixed sub-messages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    /// <summary>
    /// The binary encoding carries only tag numbers, never the contract or member names. Renaming
    /// this class or a property therefore leaves the bytes unchanged. Changing any tag number
    /// breaks decoding for a peer that still uses the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QueryTournamentRes")]
    public class QueryTournamentRes
    {
        /// <summary>
        /// Each backing field's starting value must match its property's DefaultValue. protobuf-net
        /// skips writing a value equal to the default, and when the field is absent it assigns
        /// nothing and leaves the constructor's value in place. Only matching values make an
        /// omitted field decode to the value the sender had.
        /// </summary>
        private int _callback;
        private int _result;
        /// <summary>
        /// Worked example: status 0 is not written at all, while status 2 takes two bytes, the key
        /// 0x18 ((3 &lt;&lt; 3) | 0) followed by the varint 0x02.
        /// </summary>
        private int _status;
        /// <summary>
        /// The three nested messages start null and declare DefaultValue(null), so each one can be
        /// absent independently. A null property writes nothing and the receiver sees null, so
        /// readers must null-check tournament, tournamentApplyingInfo and tournamentResult
        /// separately.
        /// </summary>
        private global::com.weldanix.corgi.protocol.Tournament _tournament = null;
        private global::com.weldanix.corgi.protocol.TournamentApplyingInfo _tournamentApplyingInfo = null;
        private global::com.weldanix.corgi.protocol.TournamentResult _tournamentResult = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// DataFormat.Default on a class-typed member means a length-delimited sub-message under
        /// tag 4, with wire key 34 ((4 &lt;&lt; 3) | 2), followed by the byte length and the nested
        /// Tournament's own fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.Tournament tournament
        {
            get { return _tournament; }
            set { _tournament = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tournamentApplyingInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.TournamentApplyingInfo tournamentApplyingInfo
        {
            get { return _tournamentApplyingInfo; }
            set { _tournamentApplyingInfo = value; }
        }
        /// <summary>
        /// Encoded the same way as tournament, but under tag 6, so its wire key is 50 ((6 &lt;&lt;
        /// 3) | 2).
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tournamentResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.TournamentResult tournamentResult
        {
            get { return _tournamentResult; }
            set { _tournamentResult = value; }
        }
    }

    /// <summary>
    /// With callback left at 0, an instance encodes to zero bytes, because its only field is
    /// optional and equal to its default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QueryWeaponCategoryReq")]
    public class QueryWeaponCategoryReq
    {
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"QueryWeaponCategoryRes")]
    public class QueryWeaponCategoryRes
    {
        /// <summary>
        /// The list is created eagerly and is readonly, so the getter never returns null. During
        /// decoding each incoming element is added to this same instance, so decoding into an
        /// object that already holds entries keeps them and appends the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.WeaponCategory> _weaponCategory = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.WeaponCategory>();
        private int _callback;
        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// A repeated field with no IsRequired or DefaultValue. Each WeaponCategory is written as
        /// its own tag-3 sub-message in list order, and an empty list writes nothing. A receiver
        /// always gets a list, empty when nothing was sent. There is no setter, so callers must
        /// fill it with Add or Clear rather than assign a new list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"weaponCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.WeaponCategory> weaponCategory
        {
            get { return _weaponCategory; }
        }
    }

    /// <summary>
    /// The declaration order of the fields differs from the tag order; for example userDataStr is
    /// declared first but is tag 7. The serializer orders output by tag number, so moving field
    /// declarations around does not change the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Quest")]
    public class Quest
    {
        /// <summary>
        /// The initializer "" matches DefaultValue(""), so an omitted userDataStr decodes to the
        /// same value a fresh object has, not to null.
        /// </summary>
        private string _userDataStr = "";
        private int _questID;
        private int _questType;
        private int _completePercentage;
        private bool _isNew;
        private int _bestSocore;
        private int _userDataInt;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questType
        {
            get { return _questType; }
            set { _questType = value; }
        }
        /// <summary>
        /// The property accepts any int. A negative value under TwosComplement is sign-extended and
        /// written as a 10-byte varint, while values from 0 to 127 fit in one byte after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"completePercentage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int completePercentage
        {
            get { return _completePercentage; }
            set { _completePercentage = value; }
        }
        /// <summary>
        /// A bool defaults to false, so false is never written. True is written as key 0x20 ((4
        /// &lt;&lt; 3) | 0) followed by varint 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }
        /// <summary>
        /// The spelling bestSocore is kept in both the property and the Name. Only tag 5 reaches
        /// the wire, so changing either spelling keeps encoded data compatible, while changing 5
        /// does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bestSocore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bestSocore
        {
            get { return _bestSocore; }
            set { _bestSocore = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"userDataInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDataInt
        {
            get { return _userDataInt; }
            set { _userDataInt = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"userDataStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userDataStr
        {
            get { return _userDataStr; }
            set { _userDataStr = value; }
        }
    }

    /// <summary>
    /// All four members are optional ints defaulting to 0, so a request with every value at 0
    /// encodes to zero bytes and decodes back to the same all-zero object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RaffleWeaponReq")]
    public class RaffleWeaponReq
    {
        private int _raffleType;
        private int _callback;
        private int _level;
        private int _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"raffleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int raffleType
        {
            get { return _raffleType; }
            set { _raffleType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Tag 4 with key 0x20. Like the other ints here, id 0 is indistinguishable from an id that
        /// was never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    /// <summary>
    /// The two repeated lists, weapons under tag 3 and skill under tag 6, are interleaved with the
    /// scalar tags. Both lists are readonly and created up front, so they behave like
    /// weaponCategory in QueryWeaponCategoryRes: never null and appended to on decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RaffleWeaponRes")]
    public class RaffleWeaponRes
    {
        private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment> _weapons = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment>();
        private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Skill> _skill = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Skill>();
        private int _result;
        private int _callback;
        private int _currencyType;
        /// <summary>
        /// TwosComplement means a negative delta such as -5 is sign-extended to 64 bits and takes a
        /// 10-byte varint, while +5 takes one byte. Switching to ZigZag would shrink negatives, but
        /// both sides must change together because the bytes differ.
        /// </summary>
        private int _moneyDelta;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// Each Equipment is written as a separate tag-3 sub-message. On decode the entries are
        /// appended to the existing list in the order they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment> weapons
        {
            get { return _weapons; }
        }
      
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"moneyDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moneyDelta
        {
            get { return _moneyDelta; }
            set { _moneyDelta = value; }
        }
        /// <summary>
        /// The skill list is encoded independently of weapons, and nothing in these classes ties
        /// the two lists' lengths or positions together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Skill> skill
        {
            get { return _skill; }
        }
    }

    /// <summary>
    /// socialUnit and guildRankUnit are separate optional sub-messages, not alternatives of one
    /// choice. Both, either or neither may be set, and the encoding carries whichever ones are
    /// non-null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankUnit")]
    public class RankUnit
    {
        private int _rank;
        private global::com.weldanix.corgi.protocol.SocialUnit _socialUnit = null;
        private global::com.weldanix.corgi.protocol.GuildRankUnit _guildRankUnit = null;
        private int _value;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"socialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.SocialUnit socialUnit
        {
            get { return _socialUnit; }
            set { _socialUnit = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildRankUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.GuildRankUnit guildRankUnit
        {
            get { return _guildRankUnit; }
            set { _guildRankUnit = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            // Inside the setter, value is the implicit setter parameter and shadows the property
            // of the same name. The assignment therefore stores the incoming number rather than
            // reading the property back.
            set { _value = value; }
        }
    }

    /// <summary>
    /// Mixes 32-bit ints with one 64-bit timeDuration. The ints use TwosComplement and the long
    /// uses ZigZag, so the two kinds of field encode negatives differently.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RecoverFollowerWorkLossReq")]
    public class RecoverFollowerWorkLossReq
    {
        private int _callback;
        private int _workID;
        private long _timeDuration;
        private int _moneyRecovered;
        private int _moneyCost;
        private int _moneyCostType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int workID
        {
            get { return _workID; }
            set { _workID = value; }
        }
        /// <summary>
        /// ZigZag maps signed values to unsigned before the varint step: 0 becomes 0, -1 becomes 1,
        /// 1 becomes 2, -5 becomes 9, and 300 becomes 600, which takes two bytes. The peer must
        /// also decode this field as ZigZag, otherwise a sent 1 is read back as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"moneyRecovered", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moneyRecovered
        {
            get { return _moneyRecovered; }
            set { _moneyRecovered = value; }
        }
        /// <summary>
        /// moneyCost and moneyCostType are plain optional ints. A cost of 0 is not written and
        /// decodes as 0 from the field's starting value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"moneyCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moneyCost
        {
            get { return _moneyCost; }
            set { _moneyCost = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"moneyCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moneyCostType
        {
            get { return _moneyCostType; }
            set { _moneyCostType = value; }
        }
    }

    /// <summary>
    /// Here result is tag 1 and callback is tag 2, the reverse of QueryTournamentRes, where
    /// callback is tag 1. Tags are chosen per message, so anything that inspects raw bytes cannot
    /// assume callback always sits at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RecoverFollowerWorkLossRes")]
    public class RecoverFollowerWorkLossRes
    {
        private int _result;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RecruitFollowerReq")]
    public class RecruitFollowerReq
    {
        private int _callback;
        private int _opponentAccountID;
        private int _followerAccountID;
        /// <summary>
        /// A null guid is not written. A non-null array is written as key 0x22 ((4 &lt;&lt; 3) |
        /// 2), then its length, then the raw bytes unchanged.
        /// </summary>
        private byte[] _guid = null;
        private long _timeDuration;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opponentAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opponentAccountID
        {
            get { return _opponentAccountID; }
            set { _opponentAccountID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"followerAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int followerAccountID
        {
            get { return _followerAccountID; }
            set { _followerAccountID = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// Encoded as ZigZag under tag 5 with key 0x28. It follows the same mapping as timeDuration
        /// in RecoverFollowerWorkLossReq, so both sides must agree on ZigZag here too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RecruitFollowerRes")]
    public class RecruitFollowerRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// Starts null with a matching DefaultValue(null), so a response decoded without tag 3
        /// leaves followerWorkInfo null, and callers must check it before use.
        /// </summary>
        private global::com.weldanix.corgi.protocol.FollowerWorkInfo _followerWorkInfo = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"followerWorkInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo
        {
            get { return _followerWorkInfo; }
            set { _followerWorkInfo = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RefreshWeaponSkillReq")]
    public class RefreshWeaponSkillReq
    {
        private int _callback;
        private int _currencyType;
        /// <summary>
        /// weaponGuid follows the byte[] rule: null is skipped, and any other array is
        /// length-prefixed under tag 3 with key 0x1A.
        /// </summary>
        private byte[] _weaponGuid = null;
        private int _lockedNumber;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] weaponGuid
        {
            get { return _weaponGuid; }
            set { _weaponGuid = value; }
        }
        /// <summary>
        /// Optional int under tag 4. Any value is accepted, and 0 is dropped from the encoding like
        /// the other defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lockedNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lockedNumber
        {
            get { return _lockedNumber; }
            set { _lockedNumber = value; }
        }
    }

    /// <summary>
    /// Only callback and result are carried, so a response with both at 0 encodes to zero bytes and
    /// decodes to an object with both at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RefreshWeaponSkillRes")]
    public class RefreshWeaponSkillRes
    {
        private int _callback;
        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFollowerAtWorkReq")]
    public class RemoveFollowerAtWorkReq
    {
        private int _callback;
        private int _workID;
        private int _followerAccount;
        private int _slotIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int workID
        {
            get { return _workID; }
            set { _workID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"followerAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int followerAccount
        {
            get { return _followerAccount; }
            set { _followerAccount = value; }
        }
        /// <summary>
        /// slotIndex 0 equals the default, so it is not sent. It still round-trips correctly,
        /// because the receiver's fresh field already holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slotIndex
        {
            get { return _slotIndex; }
            set { _slotIndex = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFollowerAtWorkRes")]
    public class RemoveFollowerAtWorkRes
    {
        /// <summary>
        /// Same layout as RecoverFollowerWorkLossRes, with result at tag 1 and callback at tag 2.
        /// </summary>
        private int _result;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFollowerReq")]
    public class RemoveFollowerReq
    {
        private int _callback;
        /// <summary>
        /// followerAccountID is tag 2 here, while in RecruitFollowerReq the field of the same name
        /// is tag 3. Each message's numbering stands on its own.
        /// </summary>
        private int _followerAccountID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"followerAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int followerAccountID
        {
            get { return _followerAccountID; }
            set { _followerAccountID = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFollowerRes")]
    public class RemoveFollowerRes
    {
        /// <summary>
        /// result comes first at tag 1, matching the other Remove responses above.
        /// </summary>
        private int _result;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFriendReq")]
    public class RemoveFriendReq
    {
        private int _callback;
        /// <summary>
        /// This request carries only the callback and the friend's account id. With both at 0 it
        /// encodes to zero bytes.
        /// </summary>
        private int _friendAccountID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveFriendRes")]
    public class RemoveFriendRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// The response repeats friendAccountID at tag 3, after callback and result. This tag order
        /// differs from RemoveFriendReq, where friendAccountID is tag 2.
        /// </summary>
        private int _friendAccountID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
    }

    /// <summary>
    /// These are the only members in this code declared IsRequired = true, and they carry no
    /// DefaultValue attribute because required members are always written. skillID 0 still produces
    /// key 0x10 followed by 0x00, while callback 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RemoveSkillReq")]
    public class RemoveSkillReq
    {
        /// <summary>
        /// Has no initializer, so weapon starts null on a fresh object until it is assigned or
        /// decoded.
        /// </summary>
        private byte[] _weapon;
        private int _skillID;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] weapon
        {
            get { return _weapon; }
            set { _weapon = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillID
        {
            get { return _skillID; }
            set { _skillID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"RemoveSkillRes")]
    public class RemoveSkillRes
    {
        /// <summary>
        /// Same two-field layout as the other Remove responses: result at tag 1 and callback at tag
        /// 2.
        /// </summary>
        private int _result;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"ReplaceWeaponReq")]
    public class ReplaceWeaponReq
    {
        /// <summary>
        /// Both guids start null and are skipped when null, so a request can carry either one
        /// alone, both, or neither.
        /// </summary>
        private byte[] _oldWeaponGuid = null;
        private byte[] _newWeaponGuid = null;
        private int _callback;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oldWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] oldWeaponGuid
        {
            get { return _oldWeaponGuid; }
            set { _oldWeaponGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] newWeaponGuid
        {
            get { return _newWeaponGuid; }
            set { _newWeaponGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    /// <summary>
    /// The property names match ReplaceWeaponReq but the tags shift: oldWeaponGuid is 1 in the
    /// request and 3 here, and newWeaponGuid is 2 there and 4 here. Bytes of one message therefore
    /// cannot be decoded as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ReplaceWeaponRes")]
    public class ReplaceWeaponRes
    {
        private int _result;
        private int _callback;
        private byte[] _oldWeaponGuid = null;
        private byte[] _newWeaponGuid = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oldWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] oldWeaponGuid
        {
            get { return _oldWeaponGuid; }
            set { _oldWeaponGuid = value; }
        }
        /// <summary>
        /// newWeaponGuid is written under key 0x22 ((4 &lt;&lt; 3) | 2) when it is non-null, and it
        /// is absent from the encoding when null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newWeaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] newWeaponGuid
        {
            get { return _newWeaponGuid; }
            set { _newWeaponGuid = value; }
        }
    }
}
