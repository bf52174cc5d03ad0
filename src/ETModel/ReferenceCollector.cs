using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// Keeps objects under keys, so script code finds them by key rather than by path.
    /// </summary>
    public class ReferenceCollector : MonoBehaviour
    {
        public List<ReferenceCollectorData> data = new List<ReferenceCollectorData>();

        /// <summary>
        /// The object kept under key as a T, else null.
        /// </summary>
        public T Get<T>(string key) where T : class
        {
            foreach (ReferenceCollectorData item in data)
            {
                if (item.key == key)
                {
                    return item.gameObject as T;
                }
            }
            return null;
        }
    }
}
