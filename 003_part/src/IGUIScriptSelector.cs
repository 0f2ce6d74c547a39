/// <summary>
/// Draws a script picker and returns a MonoBehaviour; the method name is passed by ref, so the call
/// may change it.
/// </summary>
public interface IGUIScriptSelector
{
	UnityEngine.MonoBehaviour DrawScriptSelection(UnityEngine.MonoBehaviour script, ref string method);
}
