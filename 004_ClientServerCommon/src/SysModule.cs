using UnityEngine;

/// <summary>
/// 系统模块抽象类，Game中可以挂多个系统模块
/// 提供的接口：Ｉnitialize 		      初始化模块
///　　　　　　　Run 	 		      运行模块
///             Dispose                    释放模块
/// </summary>
public abstract class SysModule : MonoBehaviour
{
	public abstract bool Initialize();

	public abstract void Dispose();

    /// <summary>
    /// userData is handed over as is; each module decides what it expects.
    /// </summary>
    public abstract void Run(object userData);

    public abstract void OnUpdate();

    public abstract void OnGUIUpdate();
}
