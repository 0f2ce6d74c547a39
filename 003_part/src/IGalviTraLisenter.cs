/// <summary>
/// One callback that receives the string message sent when a video ad finishes.
/// </summary>
public interface IGalviTraLisenter {
	void SW_OnVideoAdFinishedResponse(string message);
}
