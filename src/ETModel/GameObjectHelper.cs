using UnityEngine;

namespace ETModel
{
    public static class GameObjectHelper
    {
        /// <summary>
        /// The object kept under key by the ReferenceCollector on gameObject.
        /// </summary>
        public static T Get<T>(this GameObject gameObject, string key) where T : class
        {
            return gameObject.GetComponent<ReferenceCollector>().Get<T>(key);
        }
    }
}
