/*
 * Client copy of an announcement message. fromProtobufClass copies title, content, start time and
 * line count through the property setters. Title, content and start time can be read back
 * afterwards, but LineCount has only a setter.
 */
namespace WeldaNix.ClientClass
{
    public class Announcement
    {
        private string title;
        private string content;
        private long startTime;
        private int lineCount;

        public Announcement()
        {
        }

        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        public long StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public int LineCount
        {
            set { lineCount = value; }
        }

        /// <summary>
        /// There is no null check, so a null message throws NullReferenceException on the first
        /// field read.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.Announcement announcementData)
        {
            this.Title = announcementData.title;
            this.Content = announcementData.content;
            this.StartTime = announcementData.startTime;
            this.LineCount = announcementData.lineCount;
        }
    }
}
