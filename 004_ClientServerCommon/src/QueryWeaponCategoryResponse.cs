/*
 * Receives the weapon category list and stores it in the player cache, then reports completion to
 * the query data module, keyed by request id. Errors go to the same callback with the error flag
 * and message instead of the generic dialog.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryWeaponCategoryResponse : Response
{
    List<WeaponCategory> weaponCategoryList;

    public QueryWeaponCategoryResponse(int pRqstID, List<WeaponCategory> weaponCategoryList)
        : base(pRqstID)
    {
        this.weaponCategoryList = weaponCategoryList;
    }

    public QueryWeaponCategoryResponse(int pRqstID, string err)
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

        // Store weapon category
        PlayerCache.Inst.WeaponCategoryList = weaponCategoryList;

        // false and an empty message mark this request id as finished without error.
        GameMain.Inst.GetSysModule<SysQueryData>()
                  .OnQueryOtherData(ReuqestID, false, string.Empty);
        
        return true;
    }

    /// <summary>
    /// Overriding PrcErr replaces the base message dialog, so errors reach only the query data
    /// module.
    /// </summary>
    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>()
                  .OnQueryOtherData(ReuqestID, true, pErrMsg);
    }
}
