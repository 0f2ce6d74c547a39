/// <summary>
/// The battle messages page of UIPnlMessageLab.
/// </summary>
public class UIPnlMessageBattle : UIModule
{
}
