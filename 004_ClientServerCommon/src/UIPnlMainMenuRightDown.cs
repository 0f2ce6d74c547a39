/// <summary>
/// Main menu panel at the lower right; its buttons are wired in the prefab.
/// </summary>
public class UIPnlMainMenuRightDown : UIModule
{
}
