/// <summary>
/// Refreshes a sig through the AppleJuice listener instead of the business layer, then hands the
/// result and the caller's data to the callback.
/// </summary>
public class QQExchangeSigRequest : Request
{
	public delegate void Callback(bool result, object userData);

	public QQExchangeSigRequest(int sigType, Callback callback, object userData)
	{
		this.sigType = sigType;
		this.callback = callback;
		this.userData = userData;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		AppleJuiceListener listener = GameMain.Inst.GetComponent<AppleJuiceListener>();
		if (listener == null)
		{
			OnExchangeSig(false);
		}
		else
		{
			listener.ExchangeSig(sigType, OnExchangeSig);
		}
		return true;
	}

	private void OnExchangeSig(bool result)
	{
		RequestMgr.Inst.Response(new GenericResponse(ID));
		if (callback != null)
		{
			callback(result, userData);
		}
	}

	private int sigType;
	private Callback callback;
	private object userData;
}
