/*
 * Declares the abstract contract for the platform's purchase service, plus client handlers for
 * replies about goods, purchases and payment tests. Each response class has two constructors: one
 * keeps the payload in fields, the other passes an error string to the base class and logs it.
 * Execute returns false when base.Execute does, and only otherwise applies the payload.
 * QueryGoodsListResponse fills PlayerCache's goods list and reports the request ID to
 * SysQueryData. IAPPaymentTestResponse routes both success and failure back through the listener
 * returned by GameMain.GetIAPListener, via OnVerifyPaymentTransaction.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using WeldaNix.ClientClass;

/// <summary>
/// The platform's in-app purchase service, chosen by GameMain for the publisher.
/// </summary>
public abstract class IAPListener
{
    /// <summary>
    /// Outcome handed to OnVerifyPaymentTransaction; IAPPaymentTestResponse sends Successed on
    /// success and Payment_Failed on error.
    /// </summary>
    public enum VerifyPaymentResult
    {
        Successed,
        Successed_AlreadyProcessed,
        Payment_Failed,
        VerifyPayment_Failed,
    }

    public abstract bool CanMakePayment();

    public abstract bool PayProduct(string productID, int goodsID, int count, int callback);

    public abstract bool TencentExchangeCurrency(string appName, string offerId, string appUnit, int amt1, int amt2, int amt3);

    public abstract void OnVerifyPaymentTransaction(VerifyPaymentResult result, string transactionID, int goodsID, int count);
}

public class QueryGoodsListResponse : Response
{
    private List<Goods> goodsList;

    public QueryGoodsListResponse(int pRqstID, List<Goods> goodsList)
        : base(pRqstID)
    {
        this.goodsList = goodsList;
    }

    public QueryGoodsListResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // The goods list is replaced before SysQueryData hears that the request finished, so code
        // reacting to OnQueryOtherData already sees the new list; false and an empty string mark
        // the success case.
        PlayerCache.Inst.GoodsList = goodsList;
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, false, string.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        // Failure is reported under the same request ID with the error text and true, in place of
        // base.PrcErr.
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, true, pErrMsg);
    }
}

public class ChangeFacadesResponse : Response
{
    public ChangeFacadesResponse(int pRqstID)
        : base(pRqstID)
    {

    }

    public ChangeFacadesResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        return true;
    }

}

public class BuyGoodsResponse : Response
{
    public BuyGoodsResponse(int pRqstID, int currencyType, int moneyDelta, List<GoodsItem> goodsItemList)
        : base(pRqstID)
    {
    }

    public BuyGoodsResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        return true;
    }
}

public class IAPPaymentTestResponse : Response
{
    /// <summary>
    /// Goods ID and count from the success constructor, forwarded unchanged to the listener when
    /// Execute succeeds.
    /// </summary>
    private int goodsID;
    private int count;

    public IAPPaymentTestResponse(int pRqstID, int goodsID, int goodsCount)
        : base(pRqstID)
    {
        this.goodsID = goodsID;
        this.count = goodsCount;
    }

    public IAPPaymentTestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        // The transaction ID is passed as an empty string here; only the goods ID and count carry
        // data.
        GameMain.Inst.GetIAPListener().OnVerifyPaymentTransaction(IAPListener.VerifyPaymentResult.Successed, string.Empty, this.goodsID, this.count);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        base.PrcErr(pErrMsg);
        // After the base error handling, the listener is told the payment failed, with an empty
        // transaction ID and zero goods ID and count because the error path stores no product
        // data.
        GameMain.Inst.GetIAPListener().OnVerifyPaymentTransaction(IAPListener.VerifyPaymentResult.Payment_Failed, string.Empty, 0, 0);
    }
}

public class UseConsumableResponse : Response
{
    public UseConsumableResponse(int pRqstID)
        : base(pRqstID)
    {

    }

    public UseConsumableResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (base.Execute(request) == false)
        {
            // 如果返回失败的话，直接return
            return false;
        }
        return true;
    }
}
