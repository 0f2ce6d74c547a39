using UnityEngine;

/// <summary>
/// The level package for a main scene; once it is downloaded the scene is loaded by its name.
/// </summary>
public class MainLevelCreator : LevelCreator
{
	public MainLevelCreator(string url, string levelName) : base(url, levelName) { }

	public override bool LoadLevel()
	{
		if (GetCreateState() != AssetCreatorBase.State.Finisned)
			return false;

		Application.LoadLevel(mLevelName);
		return true;
	}
}
