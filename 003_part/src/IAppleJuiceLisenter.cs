/// <summary>
/// Callbacks that each receive one string message, one for each service response: authentication,
/// logout, invites, microblog, user identities, friend counts, login days and signature exchange.
/// </summary>
public interface IAppleJuiceLisenter {
	void OnAuthServiceSuccessResponse(string message);
	void OnLogoutResponse(string message);
	void OnInviteServiceSuccessResponse(string message);
	void OnMicroblogServiceSuccessResponse(string message);
	void OnQueryUserIdentitiesResponse(string message);
	void OnGetGameFriendsNumResponse(string message);
	void OnGetContinuousLoginDaysResponse(string message);
	void OnExchangeSigResponse(string message);
	
}
