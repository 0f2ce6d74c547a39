/*
 * Holds the result of a weapon fusion request: two weapon ids, a fusion materia amount and a
 * battle delta. Execute only applies the base success and error handling, and none of the stored
 * values are read in this class.
 */
using System;

public class FuseWeaponResponse : Response
{
    private Guid baseWeapon;
    private Guid sourceWeapon;
    private int fnMat;
    private int addBtlDelta;

    public FuseWeaponResponse(int pRqstID, Guid baseWpn, Guid sourceWpn, int fusionMateria, int additionBtlDelta)
        : base(pRqstID)
    {
        baseWeapon = baseWpn;
        sourceWeapon = sourceWpn;
        fnMat = fusionMateria;
        addBtlDelta = additionBtlDelta;
    }

    /// <summary>
    /// The error is logged when the response is built; the base PrcErr shows it in a dialog later,
    /// when Execute runs.
    /// </summary>
    public FuseWeaponResponse(int pRqstID, string err)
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
