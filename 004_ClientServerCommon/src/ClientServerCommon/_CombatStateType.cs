namespace ClientServerCommon
{
    /// <summary>
    /// Combat state an action belongs to. Normal (0) is the state of actions that name none.
    /// </summary>
    public class _CombatStateType : TypeNameContainer<_CombatStateType>
    {
        public const int Normal = 0;

        public static bool Initialize()
        {
            return RegisterType("Normal", Normal);
        }
    }
}
