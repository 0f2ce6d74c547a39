/*
 * Event that shows the UIDlgDailyReward module. Execute returns false if the module is already
 * shown; otherwise it shows the module, stores it in UIModule and returns true.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using UnityEngine;

public class ShowDailyRewardUIEvent : SysUIEnv.UIModleShowEvent
{
    public ShowDailyRewardUIEvent(object data)
        : base(data)
    {
        return;
    }

    public override bool Execute()
    {
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        UIModule module = sysUIEnv.GetUIModule<UIDlgDailyReward>();

        if (module.IsShown)
        {
            return false;
        }

        module.Show();
        this.UIModule = module;

        return true;
    }
}
