namespace ClientServerCommon
{
    /// <summary>
    /// Side masks of single configs. The client reads npcs and exchange/facade settings; only the
    /// server reads the fighter list, and the client names no file for it.
    /// </summary>
    public class ConfigType
    {
        public const int NpcConfig = ConfigBase._LoadFlag.Client | ConfigBase._LoadFlag.Server;
        public const int ExchangeConfig = ConfigBase._LoadFlag.Client | ConfigBase._LoadFlag.Server;
        public const int FighterListConfig = ConfigBase._LoadFlag.Server;
    }
}
