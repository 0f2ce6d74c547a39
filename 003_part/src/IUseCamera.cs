/// <summary>
/// Interface to use to set/get a Unity camera.
/// </summary>
public interface IUseCamera
{
	/// <summary>
	/// Use user-programmmed settings to set renderCamera.
	/// </summary>
	void SetCamera();
	
	/// <summary>
	/// Parameterized call to user-programmed settings to set the
	/// renderCamera.
	/// </summary>
	void SetCamera(UnityEngine.Camera c);
	
	/// <summary>
	/// Accessor to camera object.
	/// </summary>
	UnityEngine.Camera RenderCamera{get;set;}
}
