/*
 * Trains player properties through IBusiness with a train type, a save flag and a list of delta
 * values, once base.Execute succeeds.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class TrainPlayerPropertyRequest : Request
{
	/// <summary>
	/// Keeps the delta list by reference.
	/// </summary>
	public TrainPlayerPropertyRequest(int trainType, bool isSave, List<DeltaValue> deltaValues)
	{
        this.trainType = trainType;
        this.isSave = isSave;
		this.deltaValues = deltaValues;
	}
	
	public override bool WaitingResponse
	{
		get
		{
			return false;
		}
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;
			
        return bsn.TrainPlayerProperty(trainType, isSave, deltaValues, ID);
	}

    private int trainType;
    private bool isSave;
    private List<DeltaValue> deltaValues;
}
