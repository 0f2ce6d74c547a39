/// <summary>
/// Passes the combat Guid and text with the request ID to IBusiness.AddCombatMessageContent unless
/// base Execute returns false.
/// </summary>
public class AddCombatMessageContentRequest : Request
{
	public AddCombatMessageContentRequest(System.Guid combatGuid, string content)
	{
		this.combatGuid = combatGuid;
		this.content = content;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.AddCombatMessageContent(combatGuid, content, ID);
	}

	private System.Guid combatGuid;
	private string content;
}
