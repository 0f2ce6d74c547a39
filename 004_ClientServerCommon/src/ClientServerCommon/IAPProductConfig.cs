/*
 * Loads in-app purchase products from IAPProduct elements. It keeps them in a list plus a map from
 * each product's numeric ID to its position in that list, so GetProductByID needs no scan. Load
 * skips children with other tags and any ID already seen, keeping the first. Calling Load again
 * appends new IDs to the existing data.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class IAPProductConfig : ConfigBase
    {
        public IAPProductConfig()
            :base(2)
        {

        }

        /// <summary>
        /// The map and productList are only ever added to together, so every stored index points at
        /// the product with that ID.
        /// </summary>
        private Dictionary<int, int> id_indexMap = new Dictionary<int, int>();
        private List<Product> productList = new List<Product>();

        public override void Load(SecurityElement element)
        {
            if (element.Tag != "IAPProductConfig")
            {
                return;
            }
            if (element.Children != null)
            {
                foreach (SecurityElement cldelem in element.Children)
                {
                    Product p = Product.Load(cldelem);
                    if (p == null)
                        continue;

                    if (this.id_indexMap.ContainsKey(p.ID))
                        continue;

                    this.productList.Add(p);
                    // Count - 1 is the index of the product just added; after the first add it is
                    // 0.
                    this.id_indexMap.Add(p.ID, this.productList.Count - 1);
                }
            }
        }

        
        public int GetProductCount()
        {
            return this.productList.Count;
        }

        /// <summary>
        /// There is no bounds check, so an out-of-range idx makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Product GetProductByIndex(int idx)
        {
            return this.productList[idx];
        }

        public Product GetProductByID(int id)
        {
            if (!this.id_indexMap.ContainsKey(id))
                return null;

            return this.productList[this.id_indexMap[id]];
        }

        public class Product
        {
            public Product() {}

            private int id;
            public int ID { get { return this.id; } }

            private string pruductID = string.Empty;
            public string PruductID { get { return this.pruductID; } }

            public static Product Load(SecurityElement element)
            {
                if (element.Tag != "IAPProduct")
                {
                    return null;
                }

                Product item = new Product();
                // ID is parsed as hex, while ProductID is kept as a string.
                item.id = StrParser.ParseHexInt(element.Attribute("ID"), item.id);
                item.pruductID = StrParser.ParseStr(element.Attribute("ProductID"), item.pruductID);

                return item;
            }
        }
    }
}
