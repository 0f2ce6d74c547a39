using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// A player's character in a scene: its avatar dressed in the equipped facades, the action it
/// plays and a straight move towards a destination.
/// </summary>
public abstract class Role
{
    protected PlayerData plyDt;
    protected Avatar avt = new Avatar();
    protected bool isMoving;

    private Vector3 moveDst;
    private float moveSpd;
    private int curActID;
    private bool isLoopAction;

    protected Role(PlayerData plyData)
    {
        plyDt = plyData;
    }

    public AvatarData AvtDt { get { return plyDt.AvatarData; } }
    public Avatar Avt { get { return avt; } }
    public GameObject ScnObj { get { return avt.ScnObj; } }
    public int CurActID { get { return curActID; } }
    public bool IsLoopAction { get { return isLoopAction; } }

    public Vector3 Position
    {
        get { return ScnObj.transform.position; }
        set { ScnObj.transform.position = value; }
    }

    /// <summary>
    /// Facing in the ground plane; a vertical or zero direction leaves it as it is.
    /// </summary>
    public Vector3 Forward
    {
        get { return ScnObj.transform.forward; }
        set
        {
            value.y = 0;
            if (value != Vector3.zero)
            {
                ScnObj.transform.rotation = Quaternion.LookRotation(value, Vector3.up);
            }
        }
    }

    /// <summary>
    /// Loads the avatar of the player's resource type and puts on the equipped facades. The
    /// physics body is added when addPhysics is true.
    /// </summary>
    public virtual bool Load(bool addPhysics)
    {
        if (!avt.Load(AvtDt.AvatarResType))
        {
            return false;
        }
        foreach (Facade f in AvtDt.getEquippedFacades())
        {
            FacadeConfig.Facade fc = ConfigDatabase.facadeConfig.GetFacadeByID(f.FacadeID);
            if (fc == null)
            {
                continue;
            }
            for (int i = 0; i < fc.GetResourceIDCount(); ++i)
            {
                avt.UseStyle(fc.GetResourceID(i));
            }
        }
        if (addPhysics)
        {
            ScnObj.AddComponent<Rigidbody>();
        }
        return true;
    }

    public virtual void Release()
    {
        isMoving = false;
        curActID = 0;
        avt.Release();
    }

    public virtual void Update()
    {
        avt.Update();
        // Movement is updated every frame once the avatar is there, moving or not.
        if (avt.AvtObj != null)
        {
            UpdateMovement();
        }
    }

    /// <summary>
    /// Plays the action's animation for the player's resource type; false when the action or its
    /// animation is unknown.
    /// </summary>
    public bool PlayAction(int actID)
    {
        AvatarAction act = ConfigDatabase.actionConfig.GetActionByID(actID);
        if (act == null)
        {
            return false;
        }
        AvatarAction.AvatarAnimation anim = act.GetAvatarAnimationByAvatarResType(AvtDt.AvatarResType);
        if (anim == null || !avt.PlayAnim(anim.animationName))
        {
            return false;
        }
        curActID = actID;
        isLoopAction = act.Loop;
        avt.SetAnimFinishCb(AnimFinishCb, null, null);
        return true;
    }

    /// <summary>
    /// Moves straight towards dst at speed units a second.
    /// </summary>
    public void MoveTo(Vector3 dst, float speed)
    {
        moveDst = dst;
        moveSpd = speed;
        isMoving = true;
    }

    public void StopMove()
    {
        isMoving = false;
    }

    protected virtual void AnimFinishCb(object userData0, object userData1)
    {
        curActID = 0;
    }

    /// <summary>
    /// One frame's step; the move ends on reaching the destination.
    /// </summary>
    protected virtual void UpdateMovement()
    {
        if (!isMoving)
        {
            return;
        }
        Vector3 d = moveDst - Position;
        float step = moveSpd * Time.deltaTime;
        if (d.magnitude <= step)
        {
            Position = moveDst;
            isMoving = false;
        }
        else
        {
            Position += d.normalized * step;
        }
    }

    protected void LogMsg(string msg)
    {
        Debug.Log(string.Format("[{0}] {1}", GetType().Name, msg));
    }
}
