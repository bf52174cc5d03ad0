using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// Reads the global settings from the Resources text asset GlobalProto.
    /// </summary>
    public class GlobalConfigComponent : MonoBehaviour
    {
        public static GlobalConfigComponent Instance;
        public GlobalProto GlobalProto;

        private void Awake()
        {
            Instance = this;
            GlobalProto = JsonUtility.FromJson<GlobalProto>(Resources.Load<TextAsset>("GlobalProto").text);
        }
    }
}
