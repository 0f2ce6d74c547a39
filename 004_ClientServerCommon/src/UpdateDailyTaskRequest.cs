/// <summary>
/// Passes a daily task step to the business layer's UpdateDailyTask, tagged with this request's ID.
/// </summary>
public class UpdateDailyTaskRequest : Request
{
	public UpdateDailyTaskRequest(int step)
	{
		this.step = step;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpdateDailyTask(step, ID);
	}

	private int step;
}
