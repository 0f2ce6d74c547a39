/*
 * Adds experience fractions into wholeValue and shows the running total on barDnm, while Value
 * reads barMain.
 */
using UnityEngine;

public class ExperienceBar : MonoBehaviour
{
	public UIProgressBar barMain;
	public UIProgressBar barDnm;
	public float dnmDltVal;


	protected float addValue;

	public float speed = 0.1f;
	public float dnmDur = 3f;

	public float wholeValue;

	void Start ()
	{
	}

	void Update ()
	{
	}

	public float Value
	{
		get{
			return barMain.Value;
		}

		set{
			addValue = value;
		}
	}

	/// <summary>
	/// Returns true on reaching 1 and resets to 0, discarding any excess; for example 0.7 plus 0.4
	/// gives 0 and true.
	/// </summary>
	public bool SetAddValue( float valueAdd )
	{
		wholeValue += valueAdd;
		if( wholeValue >= 1f ){
			wholeValue = 0;
			barDnm.Value = wholeValue;
			return true;
		}

		barDnm.Value = wholeValue;

		return false;
	}
}
