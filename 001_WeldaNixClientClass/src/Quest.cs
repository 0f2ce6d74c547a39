/*
 * Copies one quest's ID, type, progress, new flag, best score and two free-form user data fields
 * from its protocol message; there is no reverse conversion.
 */
namespace WeldaNix.ClientClass
{
    public class Quest
    {
        public int QuestID { get; set; }
        public int QuestType { get; set; }
        public int CompletePercentage { get; set; }
        public bool IsNew { get; set; }
        public int BestScore { get; set; }
        public int UserDataInt { get; set; }
        public string UserDataStr { get; set; }

        public void fromProtobufClass(com.weldanix.corgi.protocol.Quest quest)
        {
            QuestID = quest.questID;
            QuestType = quest.questType;
            CompletePercentage = quest.completePercentage;
            IsNew = quest.isNew;
            // The wire field is spelled bestSocore; it feeds BestScore.
            BestScore = quest.bestSocore;
            UserDataInt = quest.userDataInt;
            UserDataStr = quest.userDataStr;
        }
    }
}
