// Stand-in for the parser of the ApplePay plugin's payment replies; the stand-in plugin sends none, so a reply is whatever a caller passes: "<true|false>,<amount>,<newCount>".
public static class ApplePayHelper
{
    public static bool ParsePayGameServiceResponse(string message, out bool succeeded, out int amt, out int newCount)
    {
        succeeded = false;
        amt = 0;
        newCount = 0;
        string[] parts = message.Split(',');
        return parts.Length == 3 && bool.TryParse(parts[0], out succeeded)
            && int.TryParse(parts[1], out amt) && int.TryParse(parts[2], out newCount);
    }
}
