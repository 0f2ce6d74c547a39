/*
 * Carries the server's reply to doing a job quest: the quest ID, prct, experience, gold, coin, an
 * item reward with its count, and avatar and weapon level-up data. Execute applies only the base
 * Response check and acts on none of these fields.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class DoJobQuestResponse : Response
{
    private int questID;
    private int prct;
    private int exp;
    private int gold;
    private int coin;
    private int itemID;
    private int itemCount;
    private AvatarLevelup avtLvUp;
    private WeaponLevelup wpnLvUp;

    public DoJobQuestResponse(int pRqstID, int pQstID, int pPrct, int pExp, int pGold, int pCoin, int pItemID, int pItemCount, AvatarLevelup pAvtLvUp, WeaponLevelup pWpnLvUp)
        : base(pRqstID)
    {
        questID = pQstID;
        prct = pPrct;
        exp = pExp;
        coin = pCoin;
        gold = pGold;
        itemID = pItemID;
        itemCount = pItemCount;
        avtLvUp = pAvtLvUp;
        wpnLvUp = pWpnLvUp;
    }

    /// <summary>
    /// Error form: the reward fields keep their defaults, zero or null.
    /// </summary>
    public DoJobQuestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    public override bool Execute(Request request)
    {
        if(!base.Execute(request)) {
            return false;
        }
        return true;
    }

}
