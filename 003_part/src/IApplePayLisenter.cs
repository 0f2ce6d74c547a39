/// <summary>
/// Single callback that receives the string message of a pay-game-service response.
/// </summary>
public interface IApplePayLisenter {
	void OnPayGameServiceResponse(string message);
}
