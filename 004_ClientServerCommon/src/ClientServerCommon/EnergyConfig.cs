/*
 * Loads the "EnergySetting" children of an "EnergyConfig" element, each holding an energy type, a
 * description item and a set of Recover price tiers. Energy types are matched by name through
 * _EnergyType. Once loaded, a caller looks up a setting by energy type, then asks it for the tier
 * that applies to a given purchase count. That tier is the one with the largest FromBuyTimes not
 * above the count.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class EnergyConfig:ConfigBase
    {
        public EnergyConfig() : base(3) { }

        #region 成员
        List<EnergySetting> energySettings = new List<EnergySetting>();
        /// <summary>
        /// Linear search in load order; the first setting with this type wins, and null is returned
        /// when none match.
        /// </summary>
        public EnergySetting GetEnergySettingByEnergyType(int type)
        {
            foreach (EnergySetting itor in energySettings)
            {
                if (itor.EnergyType == type)
                    return itor;
            }
            return null;
        }
        #endregion
        
        /// <summary>
        /// Does nothing unless the tag is "EnergyConfig", and skips child elements that are not
        /// "EnergySetting". New settings are appended to the existing list, so on a second call the
        /// earlier entries stay first and keep winning lookups.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "EnergyConfig")
            {
                return;
            }
            if (element.Children != null)
            {
                foreach (SecurityElement subEle in element.Children)
                {
                    if (subEle.Tag != "EnergySetting")
                        continue;
                    energySettings.Add(EnergySetting.Load(subEle));
                }
            }
        }

        public class _EnergyType : TypeNameContainer<_EnergyType>
        {
            /// <summary>
            /// Sets the text section name before registering both types, each with its own text
            /// key. Returns false if either registration returns false; Unknown is not registered.
            /// </summary>
            public static bool Initialize()
            {
                bool ret = true;
                SetTextSectionName("Code_EnergyType");
                ret &= RegisterType("BattlePoint", BattlePoint, "EnergyType_BattlePoint");
                ret &= RegisterType("QuestPoint", QuestPoint, "EnergyType_QuestPoint");
                return ret;
            }
            public const int Unknown = 0;
            public const int BattlePoint = 1;
            public const int QuestPoint = 2;
        }

        #region internal class
        public class EnergySetting
        {
            public class Recover
            {
                int fromBuyTimes;
                public int FromBuyTimes { get { return fromBuyTimes; } }

                int recoverPoint;
                public int RecoverPoint { get { return recoverPoint; } }

                int currencyType;
                public int CurrencyType { get { return currencyType; } }
                
                int count;
                public int Count { get { return count; } }

                public static Recover Load(SecurityElement element)
                {
                    Recover recover = new Recover();
                    recover.fromBuyTimes = StrParser.ParseDecInt(element.Attribute("FromBuyTimes"), recover.fromBuyTimes);
                    recover.recoverPoint = StrParser.ParseDecInt(element.Attribute("RecoverPoint"), recover.recoverPoint);
                    recover.currencyType = _CurrencyType.Parse(element.Attribute("CurrencyType"), recover.currencyType);
                    recover.count = StrParser.ParseDecInt(element.Attribute("Count"), recover.count);
                    return recover;
                }
            }

            int energyType;
            public int EnergyType { get { return energyType; } }

            int descItemID;
            public int DescItemID { get { return descItemID; } }
            
            List<Recover> recovers = new List<Recover>();
            /// <summary>
            /// Picks the tier with the greatest FromBuyTimes that is not above times. It compares
            /// each tier, so the result does not depend on list order. Example: tiers at 0, 3 and 6
            /// with times 4 give the tier at 3. Null when times is below every tier.
            /// </summary>
            public Recover GetRecoverByBuyTimes(int times)
            {
                Recover retRecover = null;
                foreach (Recover itor in recovers)
                {
                    if (itor.FromBuyTimes <= times)
                    {
                        if (retRecover == null || retRecover.FromBuyTimes < itor.FromBuyTimes)
                        {
                            retRecover = itor;
                        }
                    }
                }
                return retRecover;
            }

            public static EnergySetting Load(SecurityElement element)
            {
                EnergySetting recoverPointSetting = new EnergySetting();
                recoverPointSetting.energyType = _EnergyType.Parse(element.Attribute("EnergyType"), recoverPointSetting.energyType);
                recoverPointSetting.descItemID = StrParser.ParseHexInt(element.Attribute("DescItemID"), recoverPointSetting.descItemID);
                if (element.Children != null)
                {
                    foreach (SecurityElement subEle in element.Children)
                    {
                        if (subEle.Tag != "Recover")
                            continue;
                        recoverPointSetting.recovers.Add(Recover.Load(subEle));
                    }
                }
                // Orders the tiers by ascending FromBuyTimes; the lookup above does not depend on
                // this order.
                recoverPointSetting.recovers.Sort(ComparePrice);
                return recoverPointSetting;
            }

            /// <summary>
            /// Negative, zero or positive as p1's FromBuyTimes is below, equal to or above p2's.
            /// </summary>
            static int ComparePrice(Recover p1, Recover p2)
            {
                return p1.FromBuyTimes - p2.FromBuyTimes;
            }
        }
        #endregion
    }
}
