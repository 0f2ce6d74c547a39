namespace ClientServerCommon
{
    /// <summary>
    /// Side masks of the strings and tournament configs. Tournaments are the server's; the client
    /// names no file for them.
    /// </summary>
    public class _ConfigType
    {
        public const int Strings = ConfigBase._LoadFlag.Client | ConfigBase._LoadFlag.Server;
        public const int Tournament = ConfigBase._LoadFlag.Server;
    }
}
