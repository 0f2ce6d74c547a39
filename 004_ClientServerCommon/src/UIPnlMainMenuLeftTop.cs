/// <summary>
/// Main menu panel at the upper left with the item button, which is enabled while the player holds
/// any consumable.
/// </summary>
public class UIPnlMainMenuLeftTop : UIModule
{
    public UIButton itemButton;

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        RefreshButtonState();
        return true;
    }

    public void RefreshButtonState()
    {
        itemButton.controlIsEnabled = PlayerCache.Inst.MyPlayer.AvatarData.Consumables.Exists(c => c.Amount > 0);
    }
}
