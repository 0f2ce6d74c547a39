using System.Collections.Generic;

/// <summary>
/// Hands the pointer input that hits no UI control to the registered callbacks.
/// </summary>
public class SysInput : SysModule
{
    public delegate void InputCb(POINTER_INFO ptr);

    private List<InputCb> inputCbs = new List<InputCb>();

    public override bool Initialize()
    {
        UIManager.instance.AddNonUIHitDelegate(OnNonUIHit);
        return true;
    }

    public override void Dispose()
    {
        inputCbs.Clear();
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

    public void AddInputCb(InputCb cb)
    {
        if (!inputCbs.Contains(cb))
        {
            inputCbs.Add(cb);
        }
    }

    public void DelInputCb(InputCb cb)
    {
        inputCbs.Remove(cb);
    }

    private void OnNonUIHit(POINTER_INFO ptr)
    {
        // A callback may unregister itself while it runs.
        foreach (InputCb cb in inputCbs.ToArray())
        {
            cb(ptr);
        }
    }
}
