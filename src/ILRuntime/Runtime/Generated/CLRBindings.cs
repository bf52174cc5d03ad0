/*
 * Registers every generated binding class with one AppDomain. In this program the AppDomain throws
 * NotSupportedException for a call or field with nothing registered, so Initialize has to run
 * before script code touches these model types.
 */
namespace ILRuntime.Runtime.Generated
{
    public class CLRBindings
    {
        /// <summary>
        /// Registers the method redirections and field accessors of every binding class in this folder with the given AppDomain
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Order matters only if two classes registered the same member; the AppDomain keeps
            // one delegate per key, so the later one would win.
            ETModel_PlayerComponent_Binding.Register(app);
            ETModel_ResourcesComponent_Binding.Register(app);
            ETModel_RewardAdInteractionListener_Binding.Register(app);
            ETModel_RewardVideoAdListener_Binding.Register(app);
            ETModel_RpcException_Binding.Register(app);
            ETModel_SceneChangeComponent_Binding.Register(app);
            ETModel_Frame_ClickMap_Binding.Register(app);
            ETModel_G2C_EnterMap_Binding.Register(app);
            ETModel_GameObjectHelper_Binding.Register(app);
            ETModel_GizmosDebug_Binding.Register(app);
            ETModel_GlobalConfigComponent_Binding.Register(app);
            ETModel_GlobalProto_Binding.Register(app);
            ETModel_IAPComponent_Binding.Register(app);
            ETModel_IdGenerater_Binding.Register(app);
            ETModel_IMessagePacker_Binding.Register(app);
            ETModel_Init_Binding.Register(app);
        }
    }
}
