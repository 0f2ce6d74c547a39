using UnityEngine;

/// <summary>
/// A button whose face is the view of its own camera (e.g. a 3D weapon preview); models shown in
/// it are put under the button on the camera's layer.
/// </summary>
public class UIBtnCamera : UIButton
{
    public Camera btnCamera;

    public Camera BtnCamera
    {
        get { return btnCamera; }
    }
}
