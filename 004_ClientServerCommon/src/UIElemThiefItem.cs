/*
 * Fills one row of the theft list with the thief's name, the theft count and the stolen money.
 * Taps on either border go to the given method with the row as Data, so handlers can read
 * StealMsg.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIElemThiefItem : MonoBehaviour 
{
    private StealMessage stealMsg;

    /// <summary>
    /// 盗贼名字
    /// </summary>
    public SpriteText nameUI;
    /// <summary>
    /// 被盗次数
    /// </summary>
    public SpriteText txStoleCounts;
    /// <summary>
    /// 盗走金钱
    /// </summary>
    public UIBox     bxStoleValue;

    public UIButton borderBtn1;

    public UIButton borderBtn0;

    public void SetData(int borderType, StealMessage stealMsg, MonoBehaviour script, string method)
    {
        this.stealMsg           = stealMsg;

        // borderType 0 shows borderBtn0 and any other value shows borderBtn1; both buttons get the
        // same callback.
        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);

        borderBtn0.scriptWithMethodToInvoke = script;
        borderBtn0.methodToInvoke           = method;
        borderBtn0.Data                     = this;

        borderBtn1.scriptWithMethodToInvoke = script;
        borderBtn1.methodToInvoke = method;
        borderBtn1.Data = this;

        this.nameUI.Text        = PlayerCache.GetPlayerName(stealMsg.ThiefSocialUnit);
        txStoleCounts.Text      = stealMsg.Times.ToString();
        bxStoleValue.Text       = stealMsg.MoneyCount.ToString();
    }

    public StealMessage StealMsg
    {
        get { return stealMsg; }
    }
}
