/// <summary>
/// The message strip shown with the main menu corner panels.
/// </summary>
public class UIPnlMessageFlowing : UIModule
{
}
