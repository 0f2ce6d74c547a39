/*
 * One timed or counted effect on an avatar: an ID, a type and a remaining amount, converted to and
 * from the protocol AvatarState message. AvatarData searches its states by StateID and treats
 * RemainingEffect > 0 as valid. It adjusts the amount only when StateType matches.
 */
namespace WeldaNix.ClientClass
{
    public class AvatarState
    {
        // The item DurationType the state came from: Time (1) or Times (2); Battle states count
        // down one per battle, so they are Times states.
        public class _StateType
        {
            public const int OnceSkill = 1;
            public const int OnceProperty = 2;
            /// <summary>
            /// Battle and OnceProperty share the value 2, so any comparison against StateType
            /// treats the two alike.
            /// </summary>
            public const int Battle = 2;
        }

        private int stateID;
        private int stateType;
        /// <summary>
        /// May be zero or negative after updates; AvatarData treats only values above 0 as valid.
        /// </summary>
        private long remainingEffect;

        public AvatarState()
        {
        }

        public int StateID
        {
            get { return this.stateID; }
            set { this.stateID = value; }
        }

        public int StateType
        {
            get { return this.stateType; }
            set { this.stateType = value; }
        }

        public long RemainingEffect
        {
            get { return this.remainingEffect; }
            set { remainingEffect = value; }
        }

        public com.weldanix.corgi.protocol.AvatarState ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.AvatarState avatarState = new com.weldanix.corgi.protocol.AvatarState();
            avatarState.remainingEffect = remainingEffect;
            avatarState.stateType = stateType;
            avatarState.stateID = stateID;
            return avatarState;
        }

        /// <summary>
        /// A null message leaves the state unchanged.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.AvatarState avatarState)
        {
            if (avatarState == null)
            {
                return;
            }
            stateID = avatarState.stateID;
            remainingEffect = avatarState.remainingEffect;
            stateType = avatarState.stateType;
        }
    }
}
