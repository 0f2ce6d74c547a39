/// <summary>
/// Login type codes as the login reply reports them (1 account and password, 2 QQ through
/// AppleJuice, 3 Facebook).
/// </summary>
public class LoginType
{
    public const int Apple = 2;
    // Signed in through Facebook: the account has no game password to change.
    public const int WeldaNixignIn = 3;
}
