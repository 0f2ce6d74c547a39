/*
 * Declares guild permissions as single-bit flags, one bit each from bit 0 up to bit 10. Several
 * can be combined into one int with | and tested with &.
 */
namespace ClientServerCommon
{
    /// <summary>
    /// Example: KickMember | InviteMember is 1 + 128 = 129. Then 129 &amp; InviteMember is nonzero,
    /// while 129 &amp; EditGuildDeclaration (64) is 0.
    /// </summary>
    public class _GuildAuthorityActionType
    {
        /// <summary>
        /// Unknown is 0, the empty mask with no permission bit set.
        /// </summary>
        public const int Unknown = 0;

        //开除成员
        public const int KickMember = 1;
        //任命为议会成员
        public const int AppointAuthority1 = 1 << 1;
        //任命为元老成员
        public const int AppointAuthority2 = 1 << 2;
        //任命为将军成员
        public const int AppointAuthority3 = 1 << 3;
        //任命为长老成员
        public const int AppointAuthority4 = 1 << 4;
        //任命为总长
        public const int AppointAuthority5 = 1 << 5;
        //修改公会宣言
        public const int EditGuildDeclaration = 1 << 6;
        //招募新成员
        public const int InviteMember = 1 << 7;
        //同意成员加入
        public const int AgreeMemberJoinIn = 1 << 8;
        //拒绝成员加入
        public const int RejectMemberJoinIn = 1 << 9;
        //调职
        public const int ChargeMemberJob = 1 << 10;
    }
}
