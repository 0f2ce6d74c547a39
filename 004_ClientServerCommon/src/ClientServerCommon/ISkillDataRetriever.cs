/*
 * Lets callers look up a skill's level from its ID.
 */
namespace ClientServerCommon
{
    public interface ISkillDataRetriever
    {
        ///<summary>
        /// 取得技能的等级
        ///</summary>
        int GetSkillLevel(int skillID);
    }
}
