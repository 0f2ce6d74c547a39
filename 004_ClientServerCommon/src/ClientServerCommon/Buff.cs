using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// A buff: its own actions (OnCreateBuff, OnUpdateBuff, OnDeleteBuff), its effects and the
    /// buffs it cannot stand beside. A buff action ID keeps the action type in bits 16 to 23 and
    /// the low 16 bits of its buff's ID in bits 0 to 15, e.g. 0x00F20010 belongs to buff 0x05000010.
    /// </summary>
    public class Buff
    {
        public class _DurationCheckType : TypeNameContainer<_DurationCheckType>
        {
            public const int Unknown = 0;
            public const int Turn = 1;
            public const int Time = 2;

            public static bool Initialize()
            {
                bool result = true;
                result &= RegisterType("Turn", Turn);
                result &= RegisterType("Time", Time);
                return result;
            }
        }

        private int id;
        private List<AvatarAction> actions = new List<AvatarAction>();
        private List<ActionEffect> effects = new List<ActionEffect>();
        private List<int> mutexBuffs = new List<int>();

        public int ID { get { return id; } }

        public static int GetBuffIDFromBuffActionID(int buffActionID)
        {
            return (IDSeg._AssetType.Buff << 24) | (buffActionID & 0xFFFF);
        }

        /// <summary>
        /// A buff keeps its actions under their full buff action IDs.
        /// </summary>
        public static int GetActionIDFromBuffActionID(int buffActionID)
        {
            return buffActionID;
        }

        public int GetActionCount()
        {
            return actions.Count;
        }

        public AvatarAction GetActionByIndex(int index)
        {
            return actions[index];
        }

        public AvatarAction GetActionByID(int actionID)
        {
            foreach (AvatarAction action in actions)
            {
                if (action.ID == actionID)
                    return action;
            }
            return null;
        }

        public int GetEffectCount()
        {
            return effects.Count;
        }

        public ActionEffect GetEffect(int index)
        {
            return effects[index];
        }

        public List<int> GetAllMutexBuffsList()
        {
            return mutexBuffs;
        }

        /// <summary>
        /// Reads &lt;Buff ID="hex"&gt; with Action, Effect and MutexBuff ID="hex" children. Any other
        /// tag gives null.
        /// </summary>
        public static Buff Load(SecurityElement element, int sourceTurnID)
        {
            if (element.Tag != "Buff")
                return null;

            Buff buff = new Buff();
            buff.id = StrParser.ParseHexInt(element.Attribute("ID"), buff.id);
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "Action":
                            buff.actions.Add(AvatarAction.Load(child, sourceTurnID));
                            break;
                        case "Effect":
                            ActionEffect effect = ActionEffect.LoadEffect(child);
                            if (effect != null)
                                buff.effects.Add(effect);
                            break;
                        case "MutexBuff":
                            buff.mutexBuffs.Add(StrParser.ParseHexInt(child.Attribute("ID"), IDSeg.InvalidID));
                            break;
                    }
                }
            }
            return buff;
        }
    }
}
