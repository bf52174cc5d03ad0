/*
 * Global settings, filled by JsonUtility from the GlobalProto text asset's JSON.
 */
namespace ETModel
{
    public class GlobalProto
    {
        public string Address;
    }
}
