/*
 * Client-side copy of a server system message. fromProtobufClass copies the text and the privilege
 * code from the generated protocol message through the property setters.
 */
namespace WeldaNix.ClientClass
{
    public class SystemMessage
    {
        private int  priviledge;
        private string content;

        public SystemMessage()
        {
        }

        public int Priviledge
        {
            set
            {
                this.priviledge = value;
            }
        }

        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        /// <summary>
        /// Overwrites both fields on each call, so reusing an instance replaces the earlier message
        /// entirely.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.SystemMessage systemMessageData)
        {
            this.Content = systemMessageData.content;
            this.Priviledge = systemMessageData.priviledge;
        }
    }
}
