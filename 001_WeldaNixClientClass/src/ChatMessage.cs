/*
 * A received chat message. fromProtobufClass copies text, type, sender name, time, sender and
 * receiver account IDs and guild data from the protocol message. It also attaches a SocialUnit for
 * the sender when one is supplied. The message type and guild ID have no getters.
 */
namespace WeldaNix.ClientClass
{
    public class ChatMessage
    {
        private int messageType;
        private string content;
        private long time;
        private string name;
        private int senderAccountID;
        private int receiverAccountID;
        private SocialUnit senderSocialUnit;
        private int guildID;
        private string guildName;

        public ChatMessage()
        {
        }

        public int MessageType
        {
            set { this.messageType = value; }
        }

        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        public long Time
        {
            get { return time; }
            set { time = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int SenderAccountID
        {
            get { return this.senderAccountID; }
            set { this.senderAccountID = value; }
        }

        public int ReceiverAccountID
        {
            get { return this.receiverAccountID; }
            set { this.receiverAccountID = value; }
        }

        public SocialUnit SenderSocialUnit
        {
            get { return senderSocialUnit; }
            set { senderSocialUnit = value; }
        }

        public string GuildName
        {
            get { return guildName; }
        }

        /// <summary>
        /// There is no null check on the message itself, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.ChatMessage chatMessageData)
        {
            this.Content = chatMessageData.content;
            this.MessageType = chatMessageData.messageType;
            this.Name = chatMessageData.name;
            this.Time = chatMessageData.time;
            this.SenderAccountID = chatMessageData.senderAccountID;
            this.ReceiverAccountID = chatMessageData.receiverAccountID;
            this.guildID = chatMessageData.guildID;
            this.guildName = chatMessageData.guildName;
            // The sender's SocialUnit is built only when the message includes one with a non-zero
            // gameAccountID. Otherwise the field keeps its previous value (null on a new
            // instance), so code reading SenderSocialUnit must handle null.
            if (chatMessageData.senderSocialUnit != null && chatMessageData.senderSocialUnit.gameAccountID != 0)
            {
                this.senderSocialUnit = new SocialUnit();
                this.senderSocialUnit.FromProtoBufClass(chatMessageData.senderSocialUnit);
            }
        }
    }
}
