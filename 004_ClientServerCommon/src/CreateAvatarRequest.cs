/*
 * Sends an avatar-creation call with a name, resource ID and two facade lists once base.Execute
 * succeeds.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class CreateAvatarRequest : Request
{
    /// <summary>
    /// Keeps both lists by reference, so changes the caller makes before Execute runs are what gets
    /// sent.
    /// </summary>
    public CreateAvatarRequest(string pAvtName, int pAvtResID, List<int> facades, List<int> additionalFacades)
    {
        avtName = pAvtName;
        avtResID = pAvtResID;
        this.facades = facades;
        this.additionalFacades = additionalFacades;
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        return bsn.CreateAvatar(avtName, avtResID, facades, additionalFacades, ID);
    }

    private string avtName;
    private int avtResID;
    private List<int> facades;
    private List<int> additionalFacades;
}
