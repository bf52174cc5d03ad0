using System;

namespace ETModel
{
    /// <summary>
    /// One key and the object kept under it, set in the inspector.
    /// </summary>
    [Serializable]
    public class ReferenceCollectorData
    {
        public string key;
        public UnityEngine.Object gameObject;
    }
}
