// Stand-in for the platform's in-app purchase store. It answers every purchase unpaid and
// restores nothing, unless a test's own call has set Pays.
using System.Collections.Generic;

namespace Billing
{
    public static class Store
    {
        /// <summary>
        /// Only the tests' assembly can set this.
        /// </summary>
        internal static bool Pays;
        static readonly List<string> products = new List<string>();
        static readonly List<string> nonConsumables = new List<string>();
        static readonly List<string> owned = new List<string>();

        public static int RestoreRequests { get; private set; }

        public static void Initialize(List<string> consumableIds, List<string> nonConsumableIds)
        {
            products.AddRange(consumableIds);
            products.AddRange(nonConsumableIds);
            nonConsumables.AddRange(nonConsumableIds);
        }

        /// <summary>
        /// True when the product is paid for.
        /// </summary>
        public static bool Purchase(string productId)
        {
            if (!Pays || !products.Contains(productId)) return false;
            if (nonConsumables.Contains(productId)) owned.Add(productId);
            return true;
        }

        /// <summary>
        /// The non-consumables paid for before.
        /// </summary>
        public static List<string> RestorePurchases()
        {
            RestoreRequests++;
            return new List<string>(owned);
        }

        internal static void Reset()
        {
            Pays = false;
            products.Clear();
            nonConsumables.Clear();
            owned.Clear();
            RestoreRequests = 0;
        }
    }
}
