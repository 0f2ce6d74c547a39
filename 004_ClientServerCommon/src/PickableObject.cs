/*
 * Runs a tappable pickup of gold or skill stones attached to a 3D button. Init stores the type,
 * count and lifetime, and leaves the button with no click target. Update attaches the click target
 * once the button's animation stops playing, and switches to dead when the lifetime runs out. A
 * tap runs OnPick once: it reports the pick, plays effects, pops a "+count" text and switches to
 * dead. In the dead state the button shrinks to nothing over 0.5 s, then Release calls the destroy
 * callback and destroys the object.
 */
using System.Text;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

/// <summary>
/// 挂载一个可拾取道具的脚本
/// </summary>
public class PickableObject : MonoBehaviour
{
    public enum _ItemType
    {
        Gold = 0,
        SkillStone = 1
    }

    public delegate void OnEventDelegate(PickableObject cn);

    /// <summary>
    /// 状态
    /// </summary>
    class STATE
    {
        public const int LIVE = 0;
        public const int DEAD = 1;
    }

    /// <summary>
    /// 按钮
    /// </summary>
    private UIButton3D cnBtn;
    /// <summary>
    /// 类型
    /// </summary>
    private _ItemType itemType;
    /// <summary>
    /// 道具数量
    /// </summary>
    private int count;
    /// <summary>
    /// 延时时间
    /// </summary>
    private DlyTime dlyTime;
    /// <summary>
    /// 点图集序号
    /// </summary>
    private int psInx;
    /// <summary>
    /// 死亡过程时间
    /// </summary>
    private float deadDly = 0.5f;
    /// <summary>
    /// 销毁事件
    /// </summary>
    private OnEventDelegate onDestroyCallback;
    /// <summary>
    /// 拾取事件
    /// </summary>
    private OnEventDelegate onPickCallback;
    /// <summary>
    /// 是否已被拾取
    /// </summary>
    private bool picked;
    private Vector3 lcScale;
    /// <summary>
    /// 当前状态
    /// </summary>
    private int state;

    public _ItemType ItemType { get { return itemType; } }
    public int Count { get { return count; } }
    public int PsInx { get { return psInx; } }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="itemType"></param>
    /// <param name="count"></param>
    /// <param name="dly"></param>
    /// <param name="pPsIdx"></param>
    /// <param name="onDestroyCallback"></param>
    public void Init(_ItemType itemType,
        int count,
        float dly,
        int pPsIdx,
        OnEventDelegate onDestroyCallback,
        OnEventDelegate onPickCallback)        
    {
        // The lifetime starts when Init runs, because the DlyTime is created here.
        this.itemType = itemType;
        this.count = count;
        this.dlyTime = new DlyTime(dly, null, 0, 0);
        this.psInx = pPsIdx;
        this.onPickCallback = onPickCallback;
        this.onDestroyCallback = onDestroyCallback;

        // Needs a UIButton3D on this object or one of its children. The click target is cleared
        // and the method name is set to OnPick, so taps do nothing until Update attaches this
        // script.
        this.cnBtn = gameObject.GetComponentInChildren<UIButton3D>();
        this.cnBtn.scriptWithMethodToInvoke = null;
        cnBtn.methodToInvoke = "OnPick";
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        if (state == STATE.LIVE)
        {
            // 按钮挂脚本收尾
            if (cnBtn.scriptWithMethodToInvoke == null && 
                !cnBtn.animation.isPlaying )
            {
                // The script is attached only after the button's animation stops, so the item
                // cannot be picked while it is still animating in.
                cnBtn.scriptWithMethodToInvoke = this;
            }

            // 检查是否超时被销毁
            if (dlyTime.IsOver())
            {
                Dead();
            }
        }
        else if (state == STATE.DEAD)
        {
            // Scale is lcScale / 0.5 * deadDly, which falls linearly to zero. For example, at 0.25
            // s left the button is half its size. Release runs in the frame where the time reaches
            // 0, and that same frame sets the scale to zero.
            deadDly -= Time.deltaTime;
            if (deadDly <= 0)
            {
                deadDly = 0;
                Release();
            }
            cnBtn.transform.localScale = new Vector3(lcScale.x / 0.5f * deadDly, lcScale.y / 0.5f * deadDly, 1);
        }   
    }

    /// <summary>
    /// 按下就被拾取
    /// </summary>
    /// <param name="btn"></param>
    void OnPick(UIButton3D btn)
    {
        // 被拾取就被销毁
        if (picked)
        {
            return;
        }
        picked = true;

        onPickCallback(this);

        SysFx sfx = GameMain.Inst.GetSysModule<SysFx>();        
        sfx.PlayPfx("p_coin_click", btn.gameObject, true);
        sfx.PlaySound("Common_Skill", false, 1f);

        // Gold text uses the gold colour code and a gold label from the strings config. Skill
        // stones use the other colour code and the item's name taken from its description config.
        string contxt = string.Empty;
        switch ( itemType )
        {
            case _ItemType.Gold:
                contxt = GameDefines.uiCnTxtClr.ToString() +
                    "+ " + Count + " " + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_Gold");
                break;
            case _ItemType.SkillStone:
                ItemConfig.Item ictem = ConfigDatabase.itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone);
                ItemDescConfig.Item desc = ConfigDatabase.itemDescConfig.GetItemByID(ictem.ID);
                contxt = GameDefines.uiRCnTxtClr.ToString() +
                    "+ " + Count + " " + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, desc.Name); 
                break;
        }
              
        // The text pops just above the button: the collider's height plus 15 units upward, and a
        // little toward the camera.
        sfx.PopExpText(btn.transform.position + new Vector3(0, btn.collider.bounds.size.y + 15, -0.1f), contxt);

        Dead();
    }

    /// <summary>
    /// 递归到进程管理中销毁自身
    /// </summary>
    void Release()
    {
        // The destroy callback runs before the GameObject is destroyed, so the owner can still
        // read this component's data.
        if (onDestroyCallback != null)
        {
            onDestroyCallback(this);
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// 死亡
    /// </summary>
    void Dead()
    {
        state = STATE.DEAD;
        // The current scale is stored as the starting size for the shrink in Update.
        lcScale = cnBtn.transform.localScale;
    }
}
