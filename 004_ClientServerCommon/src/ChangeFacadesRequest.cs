using System.Collections.Generic;

/// <summary>
/// Sends a set of facade IDs as one ChangeFacade call once base.Execute succeeds.
/// </summary>
public class ChangeFacadesRequest : Request
{
	/// <summary>
	/// Copies the list item by item, so later edits to the caller's list do not change what is
	/// sent; a null list throws in the foreach.
	/// </summary>
	public ChangeFacadesRequest(List<int> facadeList)
	{
        facades.Clear();
        foreach (var f in facadeList)
        {
            facades.Add(f);
        }
	}

    public override bool WaitingResponse
    {
        get
        {
            return false;
        }
    }

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

        return bsn.ChangeFacade(facades, ID);
	}

    private List<int> facades = new List<int>();
}
