namespace com.weldanix.corgi.protocol
{
/// <summary>
/// Result codes the client reports itself, by the names the client uses, given the numbers the
/// rest of the client reports for the same failure.
/// </summary>
public class Error
{
    // All connect attempts failed.
    public const int ERR_NETWORK = Protocols.E_COMMON_SOCKET_ERROR;
    // The request could not be sent on the new connection, as for the interface server's token.
    public const int ERR_NOT_LOGGED_IN = Protocols.E_COMMON_UNKNOWN_ERROR;
    // The reply was missing or of another type.
    public const int ERR_SERVER_PROCESS_EXCEPTION = Protocols.E_COMMON_INVALID_MESSAGE;
}
}
