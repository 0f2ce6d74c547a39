/*
 * Describes one shop offer as loaded from the protocol Goods: its ID, store product identifier,
 * name, icon, currency, price, discount, promotion type, description, and the list of items it
 * contains.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class Goods
    {
        int goodsID;     //  商品的ID
        string productID;
        string name;     //  商品名称，例：英雄“亚里士多德”
        int icon;        //  商品图标，例英雄“亚里士多德”，填入英雄ID
        int currencyType;//  货币类型，参考Constant.xml中的资源种类定义与resource.xml
        int price;       //  购买价格
        /// <summary>
        /// The discount is a float so it can hold the scaled value set in FromProtoBufClass.
        /// </summary>
        float discount;    //  折扣
        int promotionType;//  折扣类型，参考Constant.xml中的折扣类型定义
        string description;//  商品的描述，当名称不足以说明商品时可使用
        string localizedPrice;//  本地化价格

        List<GoodsItem> goodsItems = new List<GoodsItem>();//一个商品可以包含多个物品

        public int GoodsID
        {
            get { return goodsID; }
        }
        public string ProductID
        {
            get { return productID; }
        }

        public int CurrencyType
        {
            get { return currencyType; }
        }

        public int Price
        {
            get { return price; }
        }

        public float Discount
        {
            get { return discount; }
        }

        public int PromotionType
        {
            get { return promotionType; }
        }

        public List<GoodsItem> GoodsItem
        {
            get { return goodsItems; }
        }


        public void FromProtoBufClass(com.weldanix.corgi.protocol.Goods goods)
        {
            // A null argument leaves all fields and the item list unchanged.
            if (goods == null)
            {
                return;
            }
            goodsID = goods.goodsID;
            name = goods.name;
            icon = goods.icon;
            currencyType = goods.currencyType;
            price = goods.price;
            // The protocol sends the discount as an integer in thousandths. Dividing by 1000f
            // gives a fraction: for example, 800 becomes 0.8 and 1000 becomes 1.0.
            discount = ((float)goods.discount) / 1000f;
            promotionType = goods.promotionType;
            description = goods.description;
            productID = goods.productIdentifier;

            // Items are appended, so loading into the same object twice doubles the list.
            foreach (com.weldanix.corgi.protocol.GoodsItem gItem in goods.goodsItem)
            {
                GoodsItem goodsItem = new GoodsItem();
                goodsItem.FromProtoBufClass(gItem);
                goodsItems.Add(goodsItem);
            }
        }
    }
}
