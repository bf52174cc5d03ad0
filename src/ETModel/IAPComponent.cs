using System;
using System.Collections.Generic;
using Billing;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// In-app purchases: the consumable products (diamonds) and the non-consumable ones.
    /// </summary>
    public class IAPComponent : MonoBehaviour
    {
        public static IAPComponent Instance;
        private List<string> consumableIds = new List<string>();

        private void Awake()
        {
            Instance = this;
        }

        public void Init(List<string> firstList, List<string> secondList)
        {
            consumableIds = firstList;
            Store.Initialize(firstList, secondList);
        }

        /// <summary>
        /// Buys the consumable at index value; callback runs only once the store has it paid.
        /// </summary>
        public void OnBuyDiamonds(int value, Action callback)
        {
            if (Store.Purchase(consumableIds[value]) && callback != null)
            {
                callback();
            }
        }

        public void RestorePurchases()
        {
            foreach (string productId in Store.RestorePurchases())
            {
                Debug.Log("Restored " + productId);
            }
        }
    }
}
