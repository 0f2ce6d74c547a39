/*
 * Passes a chosen proficient type to IBusiness.ChooseProficient once base.Execute succeeds,
 * returning that call's result.
 */
using WeldaNix.ClientClass;

public class ChooseProficientRequest : Request
{
	public ChooseProficientRequest(int proficientType)
	{
        this.proficientType = proficientType;
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
            return false;
			
        return bsn.ChooseProficient(this.proficientType, ID);
	}

    private int proficientType;
}
