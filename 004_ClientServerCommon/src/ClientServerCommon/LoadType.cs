namespace ClientServerCommon
{
    /// <summary>
    /// Side mask for configs that both the client and the server load.
    /// </summary>
    public class LoadType
    {
        public const int ALL = ConfigBase._LoadFlag.Client | ConfigBase._LoadFlag.Server;
    }
}
