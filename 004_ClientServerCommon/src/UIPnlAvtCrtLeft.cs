/*
 * Drives the left panel of the avatar creation screen. The gender, style-part and OK buttons pass
 * their stored Data values to SysAvtCrt, and a pointer callback lets the player spin the avatar by
 * dragging sideways. Initialize registers InputCb with SysInput and disables the mirror_kuang 3D
 * button, and Dispose undoes both. The camPan flag is shared by two members: InputCb sets it on a
 * mostly horizontal drag and clears it on release, and UpdateUI eases the avatar back toward its
 * starting rotation whenever it is false.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

/// <summary>
/// Description: 头像界面按钮控制 类.<br/>
/// </summary>
public class UIPnlAvtCrtLeft : UIModule
{
    public UIButton btMale;
    public UIButton btFemale;
    public UIButton btOk;

    public UIButton btHair;
    public UIButton btSkin;
    public UIButton btEye;
    public UIButton btMouth;
    public UIButton btCoat;
    public UIButton btTrouser;
    private UIButton3D mirrorBtn;

    /// <summary>
    /// True while a horizontal drag is rotating the avatar; while it is set, UpdateUI leaves the
    /// rotation alone.
    /// </summary>
    protected bool camPan;
    /// <summary>
    /// The first touchpad press. Only drags and releases with this pointer id control rotation, and
    /// it is null when no touch is tracked.
    /// </summary>
    protected TouchPoint ptFirst;

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;

        GameMain.Inst.GetSysModule<SysInput>().AddInputCb(InputCb);

        // Each Data value is cast to int in OnGender or OnPart and passed unchanged to
        // SysAvtCrt.LoadAvt or NextStyle.
        btMale.Data = 1;
        btFemale.Data = 2;
        btHair.Data = 3;
        btSkin.Data = 1;
        btEye.Data = 6;
        btMouth.Data = 7;
        btCoat.Data = 4;
        btTrouser.Data = 5;

        // The mirror button is found by its scene name. If it or its UIButton3D is absent, nothing
        // is disabled and Dispose skips re-enabling it.
        GameObject mirror = GameObject.Find("mirror_kuang");
        if (mirror != null)
        {
            mirrorBtn = mirror.GetComponent<UIButton3D>();
            if (mirrorBtn != null)
            {
                mirrorBtn.controlIsEnabled = false;
            }
        }

        return true;
    }

    override public void Dispose()
    {
        if (mirrorBtn != null)
        {
            mirrorBtn.controlIsEnabled = true;
        }

        GameMain.Inst.GetSysModule<SysInput>().DelInputCb(InputCb);

        base.Dispose();
    }

    override public bool Show()
    {
        if (!base.Show())
            return false;

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlAvtCrtTop>().Show();

        return true;
    }

    override public void Hide()
    {
        base.Hide();
    }

    override public void UpdateUI()
    {
        base.UpdateUI();

        if (!camPan)
        {
            Avatar avt = GameMain.Inst.GetSysModule<SysAvtCrt>().Avt;
            if (avt != null && avt.ScnObj != null)
            {
                float angle;
                Vector3 axis;
                // ToAngleAxis gives a non-negative angle, so the sign is taken from the axis to
                // tell a turn about +Y from one about -Y.
                avt.ScnObj.transform.rotation.ToAngleAxis(out angle, out axis);
                if (axis.y < 0)
                    angle = -angle;
                angle = MathfExt.ClampAngle(angle);
                // Only a positive clamped angle moves the avatar. Below 180 it turns back by a
                // negative step, otherwise by a positive one. The step is capped at 300 degrees
                // per second and at the remaining angle: with angle 30 and deltaTime 0.02 the step
                // is min(6, 30) = 6, so dlt is -6.
                if (angle > float.Epsilon)
                {
                    float dlt = (angle < 180 ? -1 : 1) * Mathf.Min(Time.deltaTime * 300.0f, Mathf.Abs(angle));
                    GameMain.Inst.GetSysModule<SysAvtCrt>().Avt.ScnObj.transform.rotation *= Quaternion.AngleAxis(dlt, Vector3.up);
                }
            }
        }
    }

    protected void OnPart(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysAvtCrt>().NextStyle((int)btn.Data);

        // After a style change the top panel switches to its second tip.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlAvtCrtTop>().ShowTips2();
    }

    protected void OnGender(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysAvtCrt>().LoadAvt((int)btn.Data);
    }

    protected void OnOK(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysAvtCrt>().Register();
    }

    protected void OnRotateLeft(UIButton btn)
    {
    }

    protected void OnRotateRight(UIButton btn)
    {
    }

    protected void InputCb(POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.PRESS:
                {
                    // Only the first touchpad press is kept; other fingers are ignored until that
                    // one is released.
                    if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && ptFirst == null)
                    {
                        ptFirst = new TouchPoint();
                        ptFirst.id = ptr.id;
                        ptFirst.pos = ptr.devicePos;
                    }
                }
                break;

            case POINTER_INFO.INPUT_EVENT.DRAG:
                {
                    // The drag event that sets camPan does not rotate; rotation starts with the
                    // next drag. For example, a drag of (5, 2) sets camPan, and a following x
                    // delta of 10 turns the avatar by -7 degrees about Y.
                    if (camPan)
                    {
                        float deltaX = 0.0f;
                        if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                        {
                            deltaX = ptr.inputDelta.x * 0.7f;
                        }
                        else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD)
                        {
                            if (ptFirst.id == ptr.id)
                            {
                                deltaX = ptr.inputDelta.x * 0.7f;
                            }
                        }
                        GameMain.Inst.GetSysModule<SysAvtCrt>().Avt.ScnObj.transform.rotation *= Quaternion.AngleAxis(-deltaX, Vector3.up);
                    }
                    else
                    {
                        if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                        {
                            camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
                        }
                        else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD)
                        {
                            if (ptFirst == null || ptFirst.id != ptr.id)
                            {
                                break;
                            }
                            camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
                        }
                    }
                }
                break;

            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.TAP:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                {
                    // A mouse release always ends panning. A touch release ends it only for the
                    // tracked first finger, which is also cleared so a new press can be tracked.
                    bool hide = false;
                    if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                    {
                        hide = true;
                    }
                    else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD)
                    {
                        if (ptFirst != null && ptFirst.id == ptr.id)
                        {
                            ptFirst = null;
                            hide = true;
                        }
                    }

                    if (hide && camPan)
                    {
                        camPan = false;
                    }
                }
                break;
        }
    }
}
