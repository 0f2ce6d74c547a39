/// <summary>
/// Main menu panel at the upper right; its buttons are wired in the prefab.
/// </summary>
public class UIPnlMainMenuRightTop : UIModule
{
}
