/*
 * Replaces the cached list of facade goods with the server's list, then opens the magic mirror
 * through SysMainMenu. The second constructor carries an error message instead of goods.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryFacadeGoodsListRsp : Response
{
    private List<Goods> goodsList;

    public QueryFacadeGoodsListRsp(int pRqstID, List<Goods> goodsList)
        : base(pRqstID)
    {
        this.goodsList = goodsList;
    }
    public QueryFacadeGoodsListRsp(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        PlayerCache.Inst.ReplaceFacadeGoods(this.goodsList);
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMagicMirror();
        return true;
    }
}
