using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// Robot players are the server's: no side reads anything from this config here, so Load
    /// keeps nothing.
    /// </summary>
    public class RobotConfig : ConfigBase
    {
        public RobotConfig()
            : base(ConfigBase._LoadFlag.Server)
        {
        }

        public override void Load(SecurityElement element)
        {
        }
    }
}
