/*
 * Client-side model of a player's avatar: scalar stats, point recovery timers, and lists of
 * facades, weapons, consumables, states, skills, combat counts and statistics. It also holds
 * social, master-follower, friend and guild sub-objects. fromProtobufClass fills it from the
 * com.weldanix.corgi.protocol.AvatarData message, building a client object for every nested entry,
 * and toProtobufClass walks the same lists to build a message back. The lookup helpers scan those
 * lists linearly by ID or Guid and return the first match, or null or -1. Most list properties
 * return the live list, so callers that add or remove entries change this object directly.
 */
using System;
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class AvatarData
    {
        private int _avatarID;
        private string _avatarName = "";
        private int _iconID;
        private int _avatarType;
        private bool hasNewGift;
        private bool hasChooseProficient;
        private int _avatarResType;
        /// <summary>
        /// This is the list that every facade lookup and both conversions use.
        /// </summary>
        private List<Facade> _facades = new List<Facade>();
        private List<Facade> _overdueFacade = new List<Facade>();
        private int _battlePoint;
        private int _battlePointRecoverRemaingTime;
        private long _battlePointRecoverStartTime;
        private int _questPoint;
        private int gatherFriendFollowerWorkTimes;
        private int _questPointRecoverRemainingTime;
        private long _questPointRecoverStartTime;
        /// <summary>
        /// Null until fromProtobufClass receives a non-null avatarAttrib or the setter assigns one.
        /// toProtobufClass dereferences it without a check.
        /// </summary>
        private AvatarAttribute _avatarAttrib;
        /// <summary>
        /// Starts as an empty instance so the property is non-null before loading.
        /// fromProtobufClass replaces it only when the message carries one.
        /// </summary>
        private AvatarProperty avatarProperty = new AvatarProperty();
        /// <summary>
        /// Weapons and EquippedWeapons are separate lists of separate objects, because
        /// fromProtobufClass builds new Weapon instances for each. An equipped weapon therefore
        /// matches its inventory entry by Guid, not by reference.
        /// </summary>
        private List<Weapon> _weapons = new List<Weapon>();
        private List<Weapon> _equippedWeapons = new List<Weapon>();
        private List<Consumable> _consumables = new List<Consumable>();
        private List<AvatarState> _avatarStates = new List<AvatarState>();
        private List<Skill> _skills = new List<Skill>();
        /// <summary>
        /// Null until a message with a random buffer is loaded; after that it is a 100-slot array.
        /// </summary>
        private int[] randomBuffer;
        /// <summary>
        /// Created up front, unlike the master-follower and friend units, because fromProtobufClass
        /// loads into the existing instance instead of creating a new one.
        /// </summary>
        private SocialUnit socialUnit = new SocialUnit();
        private MasterFollowerUnit masterFollowerUnit;
        private FriendUnit friendUnit;
        private List<CombatTimes> friendCombatTimes = new List<CombatTimes>();
        private List<CombatTimes> combatTimes = new List<CombatTimes>();
        private long lastLoginTime;
        private bool havaSetReferralCode;
        private string challengeMessage;
        private List<AvatarStatistics> avatarStatisticses = new List<AvatarStatistics>();
        private int _followerSlotCount;
        private int exp;
        private int money;
        /// <summary>
        /// GetHasCreatedDaysCount treats this as seconds since the Unix epoch: it multiplies the
        /// value by 1000 before comparing it with a millisecond clock.
        /// </summary>
        private long createTime;
        private AvatarGuild avatarGuild;
        private int exchangeGameMoneyTimes;
        private int vip;
        private int dailyTaskStep;
        private int skillStone;

        public AvatarData()
        {
        }

        public int AvatarID
        {
            get { return this._avatarID; }
            set { this._avatarID = value; }
        }

        public int AvatarType
        {
            get { return this._avatarType; }
            set { this._avatarType = value; }
        }

        public bool HasNewGift
        {
            get { return hasNewGift; }
            set { hasNewGift = value; }
        }

        public bool HasChooseProficient
        {
            get { return hasChooseProficient; }
            set { hasChooseProficient = value; }
        }

        public int AvatarResType
        {
            get { return this._avatarResType; }
            set { this._avatarResType = value; }
        }

        public int BattlePoint
        {
            get { return this._battlePoint; }
            set { this._battlePoint = value; }
        }

        public int BattlePointRecoverRemainingTime
        {
            get { return this._battlePointRecoverRemaingTime; }
            set { this._battlePointRecoverRemaingTime = value; }
        }

        public long BattlePointRecoverStartTime
        {
            get { return this._battlePointRecoverStartTime; }
            set { this._battlePointRecoverStartTime = value; }
        }

        public int QuestPoint
        {
            get { return this._questPoint; }
            set { this._questPoint = value; }
        }

        public int QuestPointRecoverRemainingTime
        {
            get { return this._questPointRecoverRemainingTime; }
            set { this._questPointRecoverRemainingTime = value; }
        }

        public long QuestPointRecoverStartTime
        {
            get { return this._questPointRecoverStartTime; }
            set { this._questPointRecoverStartTime = value; }
        }

        public List<Facade> Facades
        {
            get { return _facades; }
        }

        public List<Facade> OverdueFacade
        {
            get { return _overdueFacade; }
        }

        /// <summary>
        /// Removes only the first facade with the given ID, as found by getFacade. An unknown ID
        /// does nothing.
        /// </summary>
        public void RemoveFacade(int facadeID)
        {
            Facade facade = getFacade(facadeID);
            if (facade == null)
            {
                return;
            }
            _facades.Remove(facade);
        }

        /// <summary>
        /// Builds a new list on every call, in _facades order. Changing the returned list does not
        /// change the avatar's facades, but the Facade objects themselves are shared.
        /// </summary>
        public List<Facade> getEquippedFacades()
        {
            List<Facade> facades = new List<Facade>();
            foreach (Facade facade in _facades)
            {
                if (facade.IsEquipped)
                {
                    facades.Add(facade);
                }
            }
            return facades;
        }

        public Facade getFacade(int facadeID)
        {
            foreach (Facade facade in _facades)
            {
                if (facade.FacadeID == facadeID)
                {
                    return facade;
                }
            }
            return null;
        }

        public AvatarAttribute AvatarAttrib
        {
            get { return this._avatarAttrib; }
            set { this._avatarAttrib = value; }
        }

        public AvatarProperty AvatarProperty
        {
            get { return avatarProperty; }
            set { avatarProperty = value; }
        }

        public List<Weapon> Weapons
        {
            get { return this._weapons; }
        }

        public List<Weapon> EquippedWeapons
        {
            get { return this._equippedWeapons; }
        }

        public List<Consumable> Consumables
        {
            get { return this._consumables; }
        }

        public List<AvatarState> AvatarStates
        {
            get { return this._avatarStates; }
        }

        /// <summary>
        /// True for any state with this ID, whatever its RemainingEffect. HasValidAvatarState below
        /// also requires a positive remaining effect, so a state at 0 counts as present but not
        /// valid.
        /// </summary>
        public bool HasAvatarState(int stateID)
        {
            foreach (AvatarState s in _avatarStates)
            {
                if (s.StateID == stateID)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasValidAvatarState(int stateID) 
        {
            foreach (AvatarState s in _avatarStates)
            {
                if (s.StateID == stateID && s.RemainingEffect > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public AvatarState GetAvatarState(int stateID)
        {
            foreach (AvatarState avatarState in _avatarStates)
            {
                if (avatarState.StateID == stateID)
                {
                    return avatarState;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the first state with this ID, as found by GetAvatarState, and does nothing when
        /// none exists.
        /// </summary>
        public void RemoveAvatarState(int stateID)
        {
            AvatarState avatarState = GetAvatarState(stateID);
            if (avatarState == null)
            {
                return;
            }
            _avatarStates.Remove(avatarState);
        }
        
        /// <summary>
        /// Adds deltaTimes to the remaining effect only when the state exists and its StateType
        /// equals stateType; otherwise the call does nothing. The sum is not clamped: with 1
        /// remaining and a delta of -3 the result is -2, which HasValidAvatarState then treats as
        /// not valid. AvatarState._StateType gives OnceProperty and Battle the same value, so
        /// passing either one matches states of both.
        /// </summary>
        public void updateAvatarStateTimes(int stateID, int deltaTimes, int stateType)
        {
            AvatarState avatarState = GetAvatarState(stateID);
            if (avatarState == null)
            {
                return;
            }
            if (avatarState.StateType != stateType)
            {
                return;
            }
            avatarState.RemainingEffect = avatarState.RemainingEffect + deltaTimes;
        }

        public Consumable GetConsumableByID(int id)
        {
            foreach (Consumable consumable in Consumables)
            {
                if (consumable.ConsumableID == id)
                {
                    return consumable;
                }
            }
            return null;
        }

        public List<Skill> Skills
        {
            get { return this._skills; }
        }

        public Skill GetSkillByID(int ID)
        {
            foreach (Skill skill in _skills)
            {
                if (skill.SkillID == ID)
                {
                    return skill;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the first consumable with this ID in Consumables, or -1 when there
        /// is none or the list is null.
        /// </summary>
        public int SearchConsumableItem(int id)
        {
            if (this._consumables == null)
            {
                return -1;
            }
            for (int i = 0; i < this._consumables.Count; i++)
            {
                if (this._consumables[i].ConsumableID == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index into Weapons (not EquippedWeapons) of the first weapon with this Guid,
        /// or -1. The index stays correct only until that list changes.
        /// </summary>
        public int SearchWeapon(System.Guid weaponGuid)
        {
            for (int i = 0; i < this._weapons.Count; i++)
            {
                if (this._weapons[i].Guid == weaponGuid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Compares by Guid equality, so it works across the separate Weapon objects that
        /// fromProtobufClass creates for the two lists.
        /// </summary>
        public bool IsWeaponEquiped(System.Guid weaponGuid)
        {
            foreach (Weapon wp in EquippedWeapons)
            {
                if (wp.Guid == weaponGuid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the stored array itself, so callers see and can change its contents. It is null
        /// until a buffer has been loaded.
        /// </summary>
        public int[] RandomBuffer
        {
            get { return randomBuffer; }
        }

        public SocialUnit SocialUnit
        {
            get { return socialUnit; }
            set { socialUnit = value; }
        }

        public MasterFollowerUnit MasterFollowerUnit
        {
            get { return masterFollowerUnit; }
            set { masterFollowerUnit = value; }
        }

        /// <summary>
        /// Read-only here: only fromProtobufClass replaces the friend unit, and only when the
        /// message contains one.
        /// </summary>
        public FriendUnit FriendUnit
        {
            get { return friendUnit; }
        }

        public long LastLoginTime
        {
            get { return lastLoginTime; }
            set { lastLoginTime = value; }
        }

        public bool HavaSetReferralCode
        {
            get { return havaSetReferralCode; }
            set { havaSetReferralCode = value; }
        }

        public string ChallengeMessage
        {
            get { return challengeMessage; }
            set { challengeMessage = value; }
        }

        public int FollowerSlotCount
        {
            get { return this._followerSlotCount; }
            set { this._followerSlotCount = value; }
        }

        public int Exp
        {
            get { return exp; }
            set { this.exp = value; }
        }

        public int Money
        {
            get { return money; }
            set { this.money = value; }
        }

        public List<CombatTimes> FriendCombatTimes
        {
            get { return friendCombatTimes; }
        }

        public List<CombatTimes> CombatTimesProp
        {
            get { return combatTimes; }
        }

        public List<AvatarStatistics> AvatarStatisticses
        {
            get { return avatarStatisticses; }
        }

        public int GetHasCreatedDaysCount()
        {
            // Current UTC time in milliseconds since the Unix epoch.
            long nowMS = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            long durationMS = nowMS - createTime * 1000L;
            long durationOneDay = 24 * 3600 * 1000;   // 1天的时长
            // Returns whole elapsed days, truncated toward zero. For example, created 2.5 days ago
            // gives 216,000,000 ms / 86,400,000 = 2.5, returned as 2. Anything under a full day in
            // either direction gives 0, and a createTime further in the future gives a negative
            // count.
            return (int)(durationMS * 1.0f / durationOneDay);
        }

        public AvatarGuild AvatarGuild
        {
            get { return avatarGuild; }
            set { this.avatarGuild = value; }
        }

        public int ExchangeGameMoneyTimes
        {
            set { this.exchangeGameMoneyTimes = value; }
        }

        public int Vip
        {
            get { return vip; }
            set { vip = value; }
        }

        public int DailyTaskStep
        {
            get { return dailyTaskStep; }
            set { dailyTaskStep = value; }
        }

        /// <summary>
        /// Sums Times over CombatTimesProp only; FriendCombatTimes is not included. An empty list
        /// gives 0.
        /// </summary>
        public int GetAllCombatTimes()
        {
            int allTimes = 0;
            foreach (CombatTimes combatTime in this.CombatTimesProp)
            {
                allTimes += combatTime.Times;
            }
            return allTimes;
        }

        /// <summary>
        /// Builds a new protocol message from the current state, writing each list in its current
        /// order. AvatarAttrib must be non-null before the call, since it is converted without a
        /// check.
        /// </summary>
        public com.weldanix.corgi.protocol.AvatarData toProtobufClass()
        {
            com.weldanix.corgi.protocol.AvatarData avatarData = new com.weldanix.corgi.protocol.AvatarData();
            avatarData.avatarID = this.AvatarID;
            avatarData.avatarResID = this.AvatarResType;
            avatarData.hasNewGift = this.HasNewGift;
            avatarData.avatarType = this.AvatarType;
            avatarData.battlePoint = this.BattlePoint;
            avatarData.battlePointRecoverRemainingTime = this.BattlePointRecoverRemainingTime;
            avatarData.questPoint = this.QuestPoint;
            avatarData.questPointRecoverRemainingTime = this.QuestPointRecoverRemainingTime;
            avatarData.avatarAttrib = this.AvatarAttrib.toProtobufClass();
            avatarData.lastLoginTime = this.LastLoginTime;
            avatarData.havaSetReferralCode = this.HavaSetReferralCode;
            avatarData.challengeMessage = this.ChallengeMessage;
            avatarData.followerSlotCount = this.FollowerSlotCount;
            avatarData.vip = vip;
            avatarData.skillStone = skillStone;
            foreach (Weapon weapon in Weapons)
            {
                avatarData.equipments.Add(weapon.toProtobufClass());
            }

            foreach (Weapon weapon in EquippedWeapons)
            {
                avatarData.equippedEquipment.Add(weapon.toProtobufClass());
            }

            foreach (Consumable consumable in Consumables)
            {
                avatarData.consumables.Add(consumable.toProtobufClass());
            }

            foreach (AvatarState avatarState in AvatarStates)
            {
                avatarData.avatarState.Add(avatarState.ToProtoBufClass());
            }

            // The three units are optional in the message. Each is written only when present here,
            // so a null unit leaves its message field unset.
            if (socialUnit != null)
            {
                avatarData.socialUnit = socialUnit.ToProtoBufClass();
            }

            if (masterFollowerUnit != null)
            {
                avatarData.masterFollowerUnit = masterFollowerUnit.ToProtoBufClass();
            }

            if (friendUnit != null)
            {
                avatarData.friendUnit = friendUnit.ToProtoBufClass();
            }

            foreach (Facade facade in Facades)
            {
                avatarData.facades.Add(facade.ToProtoBufClass());
            }

            foreach (Skill skill in Skills)
            {
                avatarData.skill.Add(skill.toProtobufClass());
            }

            foreach (CombatTimes combatTime in FriendCombatTimes)
            {
                avatarData.friendCombatTimes.Add(combatTime.ToProtoBufClass());
            }
            foreach (CombatTimes combatTime in CombatTimesProp)
            {
                avatarData.combatTimes.Add(combatTime.ToProtoBufClass());
            }
            return avatarData;
        }

        /// <summary>
        /// Loads the message into this object. Scalar fields are always overwritten, and nested
        /// objects are replaced only when the message carries them. Every list is appended to
        /// without being cleared, so call this on a fresh instance: loading twice leaves each
        /// weapon, state, skill and other entry in its list twice.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.AvatarData avatarData)
        {
            this.AvatarID = avatarData.avatarID;
            this.AvatarResType = avatarData.avatarResID;
            this.HasNewGift = avatarData.hasNewGift;
            this.HasChooseProficient = avatarData.hasChooseProficient;
            this.AvatarType = avatarData.avatarType;
            this.BattlePoint = avatarData.battlePoint;
            this.BattlePointRecoverRemainingTime = avatarData.battlePointRecoverRemainingTime;
            this.QuestPoint = avatarData.questPoint;
            this.QuestPointRecoverRemainingTime = avatarData.questPointRecoverRemainingTime;
            this.LastLoginTime = avatarData.lastLoginTime;
            this.HavaSetReferralCode = avatarData.havaSetReferralCode;
            this.ChallengeMessage = avatarData.challengeMessage;
            this.FollowerSlotCount = avatarData.followerSlotCount;
            this.ExchangeGameMoneyTimes = avatarData.exchangeGameMoneyTimes;
            this.Vip = avatarData.vip;
            this.DailyTaskStep = avatarData.dailyTaskStep;
            this.skillStone = avatarData.skillStone;
            // A missing avatarAttrib leaves the current value, which is null on a new instance.
            if (avatarData.avatarAttrib != null)
            {
                this._avatarAttrib = new AvatarAttribute();
                this._avatarAttrib.fromProtobufClass(avatarData.avatarAttrib);
            }

            if (avatarData.avatarProperty != null)
            {
                this.avatarProperty = new AvatarProperty();
                this.avatarProperty.fromProtobufClass(avatarData.avatarProperty);
            }

            foreach (var item in avatarData.equipments)
            {
                Weapon equipment = new Weapon();
                equipment.fromProtobufClass(item);
                this.Weapons.Add(equipment);
            }

            foreach (var item in avatarData.equippedEquipment)
            {
                Weapon equippedEquipment = new Weapon();
                equippedEquipment.fromProtobufClass(item);
                EquippedWeapons.Add(equippedEquipment);
            }

            foreach (var item in avatarData.consumables)
            {
                Consumable consumable = new Consumable();
                consumable.fromProtobufClass(item);
                this.Consumables.Add(consumable);
            }

            foreach (com.weldanix.corgi.protocol.AvatarState state in avatarData.avatarState)
            {
                AvatarState avatarState = new AvatarState();
                avatarState.FromProtoBufClass(state);
                AvatarStates.Add(avatarState);
            }
            foreach (com.weldanix.corgi.protocol.Facade item in avatarData.facades)
            {
                Facade facade = new Facade();
                facade.FromProtoBufClass(item);
                Facades.Add(facade);
            }

            // Copies at most 100 values into a new array. A buffer of 120 keeps the first 100 and
            // ignores the rest, while a buffer of 30 fills indices 0 to 29 and leaves 30 to 99 at
            // 0. Any earlier buffer is replaced.
            if (avatarData.randomBuffer != null)
            {
                randomBuffer = new int[100];
                int idx = 0;
                foreach (int num in avatarData.randomBuffer)
                {
                    if (idx < randomBuffer.Length)
                    {
                        randomBuffer[idx] = num;
                        ++idx;
                    }
                }
            }

            // Loads into the existing SocialUnit instead of a new one, so references to it held
            // elsewhere see the new data.
            if (avatarData.socialUnit != null)
            {
                this.SocialUnit.FromProtoBufClass(avatarData.socialUnit);
            }

            // The master-follower and friend units are replaced with new instances only when the
            // message has them; otherwise the previous ones remain (null on a fresh object).
            if (avatarData.masterFollowerUnit != null)
            {
                this.masterFollowerUnit = new MasterFollowerUnit();
                this.MasterFollowerUnit.FromProtoBufClass(avatarData.masterFollowerUnit);
            }

            if (avatarData.friendUnit != null)
            {
                this.friendUnit = new FriendUnit();
                this.FriendUnit.FromProtoBufClass(avatarData.friendUnit);
            }

            foreach (var item in avatarData.skill)
            {
                Skill skill = new Skill();
                skill.fromProtobufClass(item);
                this.Skills.Add(skill);
            }

            foreach (var item in avatarData.friendCombatTimes)
            {
                CombatTimes times = new CombatTimes();
                times.FromProtoBufClass(item);
                this.FriendCombatTimes.Add(times);
            }
            foreach (var item in avatarData.combatTimes)
            {
                CombatTimes times = new CombatTimes();
                times.FromProtoBufClass(item);
                this.CombatTimesProp.Add(times);
            }

            foreach (var item in avatarData.avatarStatistics)
            {
                AvatarStatistics avatarStatistics = new AvatarStatistics();
                avatarStatistics.fromProtobufClass(item);
                this.avatarStatisticses.Add(avatarStatistics);
            }
            // Stored as received and used by GetHasCreatedDaysCount.
            createTime = avatarData.createTime;
            if (avatarData.avatarGuild != null)
            {
                avatarGuild = new AvatarGuild();
                avatarGuild.FromProtoBufClass(avatarData.avatarGuild);
            }
            this.gatherFriendFollowerWorkTimes = avatarData.gatherFriendFollowerWorkTimes;
        }
    }
}
