/*
 * Holds one shared T per type, built in the static constructor; value types keep their default.
 */
using System;

/// <summary>
/// 单例类
/// </summary>
public class Singleton<T> where T : new()
{
	static Singleton()
	{
		mInstance = default(T) == null ? Activator.CreateInstance<T>() : default(T);
	}
	
	public static T Instance
	{
		get { return mInstance; }
	}
	
	private static T mInstance;
}
