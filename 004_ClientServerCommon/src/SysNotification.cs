/// <summary>
/// Registers the device for remote (push) notifications, once a run.
/// </summary>
public class SysNotification : SysModule
{
    private bool registered;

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

    public void RegisterRemoteNotification()
    {
        if (registered)
        {
            return;
        }
        registered = true;
        AppleJuicePlugin.RegisterPushService();
    }
}
