/// <summary>
/// Holds the sharpen time returned for a weapon sharpen request. Execute only applies the base
/// success and error handling, and the time is never read in this class.
/// </summary>
public class SharpenWeaponResponse : Response
{
    long sharpenTime;

    public SharpenWeaponResponse(int pRqstID, long sharpenTime)
        : base(pRqstID)
    {
        this.sharpenTime = sharpenTime;
    }

    public SharpenWeaponResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        UnityEngine.Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        return true;
    }
}
