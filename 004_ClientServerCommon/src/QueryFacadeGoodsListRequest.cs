/*
 * Queries facade goods for an avatar level and a list of facade IDs through IBusiness.
 */
using System.Collections.Generic;

public class QueryFacadeGoodsListRequest : Request
{
    /// <summary>
    /// Replaces the field's initial empty list with the caller's own list.
    /// </summary>
    public QueryFacadeGoodsListRequest(int avatarLv, List<int> facadeIdList)
    {
        this.avatarLv = avatarLv;
        this.facadeIdList = facadeIdList;
    }

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryFacadeGoodsList(avatarLv, facadeIdList, ID);
	}

    private int avatarLv; // 角色等级
    private List<int> facadeIdList = new List<int>(); // 时装列表
}
