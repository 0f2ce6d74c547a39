/// <summary>
/// Sends new guild declaration text through IBusiness, unless the base Request check fails first.
/// </summary>
public class EditGuildDeclarationRequest : Request
{
	public EditGuildDeclarationRequest(string declaration)
	{
		this.declaration = declaration;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.EditGuildDeclaration(declaration, ID);
	}

	private string declaration;
}
