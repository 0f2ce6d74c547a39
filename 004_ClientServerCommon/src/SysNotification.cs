/// <summary>
/// Registers the device for remote (push) notifications.
/// </summary>
public class SysNotification : SysModule
{
    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
    }

    public override void Run(object userData)
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnGUIUpdate()
    {
    }

    /// <summary>
    /// Initialize does not call this, so the device is registered only when some caller invokes it;
    /// the native plugin does the registration itself.
    /// </summary>
    public void RegisterRemoteNotification()
    {
        AppleJuicePlugin.RegisterPushService();
    }
}
