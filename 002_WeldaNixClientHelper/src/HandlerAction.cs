/*
 * Result type for message handlers; each handler in these files returns TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    public enum HandlerAction
    {
        TERMINAL = 0,
        CONTINUE = 1,
    }
}
