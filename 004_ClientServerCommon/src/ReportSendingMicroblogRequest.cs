/// <summary>
/// Calls ReportSendingMicroblog with its ID; a false return is logged by RequestMgr as failed.
/// </summary>
public class ReportSendingMicroblogRequest : Request
{
	public ReportSendingMicroblogRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ReportSendingMicroblog(ID);
	}
}
