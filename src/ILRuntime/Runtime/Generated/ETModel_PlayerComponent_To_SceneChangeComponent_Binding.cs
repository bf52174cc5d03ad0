/*
 * Lets scripts run by the ILRuntime interpreter call members of compiled game types through direct
 * static stubs instead of reflective invocation. Each binding class has a Register method that
 * looks up methods, constructors or fields on one type by reflection and registers a redirection
 * or field accessor for each with the AppDomain. A redirection reads its arguments from
 * interpreter stack slots below __esp, with the last argument on top and any instance beneath
 * them. It frees the slots it reads, makes the real call, and returns the new stack top. Calls
 * with a result push it into the lowest consumed slot; void calls return that slot's address with
 * nothing pushed. Field accessors receive the target and value as plain objects and cast them to
 * the declared types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirections for the player component's MyPlayer getter and setter and its static Instance
    /// getter.
    /// </summary>
    unsafe class ETModel_PlayerComponent_Binding
    {
        /// <summary>
        /// Has to be called on an AppDomain for these three redirections to be registered with it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the type itself, so inherited
            // members are not matched; the other flags admit public, non-public, static and
            // instance members alike.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.PlayerComponent);
            // A C# property setter compiles to a method named set_ plus the property name, so the
            // setter is found by that name with a single Player parameter.
            args = new Type[]{typeof(global::ETModel.Player)};
            method = type.GetMethod("set_MyPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MyPlayer_0);
            // The empty type array matches accessors that take no parameters; get_Instance is
            // static, while get_MyPlayer is an instance getter.
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_1);
            args = new Type[]{};
            method = type.GetMethod("get_MyPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MyPlayer_2);

        }


        /// <summary>
        /// On entry the component sits at __esp-2 and the new Player at __esp-1, because the
        /// instance is pushed before its argument.
        /// </summary>
        static StackObject* set_MyPlayer_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //ETModel.Player value
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The value slot on top is read and freed before the instance slot below it.
            ETModel.Player @value = (ETModel.Player)typeof(ETModel.Player).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.PlayerComponent instance_of_this_method = (ETModel.PlayerComponent)typeof(ETModel.PlayerComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // The assignment runs only after both slots are read, so neither value depends on the
            // setter's side effects.
            instance_of_this_method.MyPlayer = value;

            // A setter returns nothing, so both consumed slots are dropped: the new top is __esp-2
            // and nothing is pushed there.
            return ILIntepreter.Minus(__esp, 2);
        }


        /// <summary>
        /// A static getter with no arguments pops nothing; the result is pushed at the current top,
        /// so the stack grows by one.
        /// </summary>
        static StackObject* get_Instance_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //ETModel.PlayerComponent

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 0);
            // The static property is read directly because no instance slot exists.
            object result_of_this_method = ETModel.PlayerComponent.Instance;
            // When the value is a cross-binding adaptor, its wrapped ILInstance is pushed instead,
            // so script code receives its own interpreted object rather than the CLR adaptor
            // around it.
            if(result_of_this_method is CrossBindingAdaptorType)
            {   
                return ILIntepreter.PushObject(ptr_of_this_method, __mStack, ((CrossBindingAdaptorType)result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Instance getter: the only consumed slot is the component at __esp-1.
        /// </summary>
        static StackObject* get_MyPlayer_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Both pointers name the same slot: the instance is read from it and freed, then the
            // result is written back into it, so the stack height stays the same.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method1 = ILIntepreter.Minus(__esp, 1);
            ETModel.PlayerComponent instance_of_this_method = (ETModel.PlayerComponent)typeof(ETModel.PlayerComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method1, __domain, __mStack));
            __intp.Free(ptr_of_this_method1);

            var result_of_this_method = instance_of_this_method.MyPlayer;

            // Unlike get_Instance_1, the value is pushed as is, with no adaptor unwrapping.
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }



    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirections for four resource component calls that take bundle and asset names as strings.
    /// </summary>
    unsafe class ETModel_ResourcesComponent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.ResourcesComponent);
            // GetMethod needs the exact parameter types to choose an overload; GetAsset is matched
            // as (string, string).
            args = new Type[]{typeof(System.String), typeof(System.String)};
            method = type.GetMethod("GetAsset", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAsset_0);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("LoadBundle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadBundle_1);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("LoadBundleAsync", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadBundleAsync_2);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("UnloadBundle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UnloadBundle_3);

        }


        /// <summary>
        /// Three slots are consumed: the instance at __esp-3, bundleName at __esp-2 and assetName
        /// at __esp-1, matching the push order of instance, first argument, second argument.
        /// </summary>
        static StackObject* GetAsset_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //UnityEngine.Object

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            //System.String assetName
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The top slot holds the last parameter, so assetName is read first even though it is
            // the second argument.
            System.String assetName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            //System.String bundleName
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String bundleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ETModel.ResourcesComponent instance_of_this_method = (ETModel.ResourcesComponent)typeof(ETModel.ResourcesComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, bundleName before assetName, reversing
            // the order they were read.
            var result_of_this_method = instance_of_this_method.GetAsset(bundleName, assetName);

            // The returned object overwrites the instance slot at __esp-3: three slots go in and
            // one comes out, so the top ends two below its entry value.
            return ILIntepreter.PushObject(__esp - 3, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Void call with one string: the bundle name is at __esp-1 above the instance at __esp-2.
        /// </summary>
        static StackObject* LoadBundle_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String bundleName
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String bundleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.ResourcesComponent instance_of_this_method = (ETModel.ResourcesComponent)typeof(ETModel.ResourcesComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.LoadBundle(bundleName);

            // No result is pushed, so the new top is the former instance slot and both entries are
            // gone.
            return __esp - 2;
        }


        /// <summary>
        /// Same stack layout as LoadBundle_1, but the call's return value is pushed back.
        /// </summary>
        static StackObject* LoadBundleAsync_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String bundleName
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String bundleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.ResourcesComponent instance_of_this_method = (ETModel.ResourcesComponent)typeof(ETModel.ResourcesComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LoadBundleAsync(bundleName);

            // The result replaces the instance slot at __esp-2, leaving one entry where two were
            // consumed.
            return ILIntepreter.PushObject(__esp - 2, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Reads and frees the name and the instance, calls, and drops both slots with nothing
        /// pushed, as LoadBundle_1 does.
        /// </summary>
        static StackObject* UnloadBundle_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String bundleName
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String bundleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.ResourcesComponent instance_of_this_method = (ETModel.ResourcesComponent)typeof(ETModel.ResourcesComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.UnloadBundle(bundleName);

            return __esp - 2;
        }



    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Field getters and setters for five delegate fields on the ad interaction listener; no stack
    /// pointers are used, so this class is not declared unsafe.
    /// </summary>
    class ETModel_RewardAdInteractionListener_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(ETModel.RewardAdInteractionListener);
            // Each field gets a getter and setter registered as a pair; GetField returns null when
            // no field of that name matches the flags.
            field = type.GetField("OnAdCloseEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnAdCloseEvent_0);
            app.RegisterCLRFieldSetter(field, set_OnAdCloseEvent_0);
            field = type.GetField("OnAdShowEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnAdShowEvent_1);
            app.RegisterCLRFieldSetter(field, set_OnAdShowEvent_1);
            field = type.GetField("OnRewardVerifyEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnRewardVerifyEvent_2);
            app.RegisterCLRFieldSetter(field, set_OnRewardVerifyEvent_2);
            field = type.GetField("OnVideoCompleteEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnVideoCompleteEvent_3);
            app.RegisterCLRFieldSetter(field, set_OnVideoCompleteEvent_3);
            field = type.GetField("OnVideoErrorEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnVideoErrorEvent_4);
            app.RegisterCLRFieldSetter(field, set_OnVideoErrorEvent_4);

        }



        /// <summary>
        /// The target arrives as object; the cast throws InvalidCastException if any other type is
        /// passed.
        /// </summary>
        static object get_OnAdCloseEvent_0(ref object o)
        {
            return ((ETModel.RewardAdInteractionListener)o).OnAdCloseEvent;
        }
        /// <summary>
        /// The value is cast to System.Action: null passes the cast and empties the field, while a
        /// delegate of another type throws InvalidCastException.
        /// </summary>
        static void set_OnAdCloseEvent_0(ref object o, object v)
        {
            ((ETModel.RewardAdInteractionListener)o).OnAdCloseEvent = (System.Action)v;
        }
        static object get_OnAdShowEvent_1(ref object o)
        {
            return ((ETModel.RewardAdInteractionListener)o).OnAdShowEvent;
        }
        static void set_OnAdShowEvent_1(ref object o, object v)
        {
            ((ETModel.RewardAdInteractionListener)o).OnAdShowEvent = (System.Action)v;
        }
        /// <summary>
        /// The remaining accessors repeat the same cast-and-read or cast-and-assign pattern for
        /// each field.
        /// </summary>
        static object get_OnRewardVerifyEvent_2(ref object o)
        {
            return ((ETModel.RewardAdInteractionListener)o).OnRewardVerifyEvent;
        }
        static void set_OnRewardVerifyEvent_2(ref object o, object v)
        {
            ((ETModel.RewardAdInteractionListener)o).OnRewardVerifyEvent = (System.Action)v;
        }
        static object get_OnVideoCompleteEvent_3(ref object o)
        {
            return ((ETModel.RewardAdInteractionListener)o).OnVideoCompleteEvent;
        }
        static void set_OnVideoCompleteEvent_3(ref object o, object v)
        {
            ((ETModel.RewardAdInteractionListener)o).OnVideoCompleteEvent = (System.Action)v;
        }
        static object get_OnVideoErrorEvent_4(ref object o)
        {
            return ((ETModel.RewardAdInteractionListener)o).OnVideoErrorEvent;
        }
        /// <summary>
        /// OnVideoErrorEvent is also typed as System.Action, so an error callback here receives no
        /// arguments.
        /// </summary>
        static void set_OnVideoErrorEvent_4(ref object o, object v)
        {
            ((ETModel.RewardAdInteractionListener)o).OnVideoErrorEvent = (System.Action)v;
        }




    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Accessors for the video ad listener's three delegate fields and two object fields, plus a
    /// redirection for its parameterless constructor.
    /// </summary>
    unsafe class ETModel_RewardVideoAdListener_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            // method and args are used only for the constructor lookup at the end of Register.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ETModel.RewardVideoAdListener);

            field = type.GetField("OnErrorEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnErrorEvent_0);
            app.RegisterCLRFieldSetter(field, set_OnErrorEvent_0);
            field = type.GetField("OnRewardVideoAdLoadEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnRewardVideoAdLoadEvent_1);
            app.RegisterCLRFieldSetter(field, set_OnRewardVideoAdLoadEvent_1);
            field = type.GetField("OnRewardVideoCachedEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnRewardVideoCachedEvent_2);
            app.RegisterCLRFieldSetter(field, set_OnRewardVideoCachedEvent_2);
            // These two fields hold objects rather than delegates, so their setters cast to the
            // fields' own types instead of System.Action.
            field = type.GetField("rewardAdInteractionListener", flag);
            app.RegisterCLRFieldGetter(field, get_rewardAdInteractionListener_3);
            app.RegisterCLRFieldSetter(field, set_rewardAdInteractionListener_3);
            field = type.GetField("rewardVideoAd", flag);
            app.RegisterCLRFieldGetter(field, get_rewardVideoAd_4);
            app.RegisterCLRFieldSetter(field, set_rewardVideoAd_4);


            // GetConstructor with an empty type array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_OnErrorEvent_0(ref object o)
        {
            return ((ETModel.RewardVideoAdListener)o).OnErrorEvent;
        }
        static void set_OnErrorEvent_0(ref object o, object v)
        {
            ((ETModel.RewardVideoAdListener)o).OnErrorEvent = (System.Action)v;
        }
        static object get_OnRewardVideoAdLoadEvent_1(ref object o)
        {
            return ((ETModel.RewardVideoAdListener)o).OnRewardVideoAdLoadEvent;
        }
        static void set_OnRewardVideoAdLoadEvent_1(ref object o, object v)
        {
            ((ETModel.RewardVideoAdListener)o).OnRewardVideoAdLoadEvent = (System.Action)v;
        }
        static object get_OnRewardVideoCachedEvent_2(ref object o)
        {
            return ((ETModel.RewardVideoAdListener)o).OnRewardVideoCachedEvent;
        }
        static void set_OnRewardVideoCachedEvent_2(ref object o, object v)
        {
            ((ETModel.RewardVideoAdListener)o).OnRewardVideoCachedEvent = (System.Action)v;
        }
        static object get_rewardAdInteractionListener_3(ref object o)
        {
            return ((ETModel.RewardVideoAdListener)o).rewardAdInteractionListener;
        }
        /// <summary>
        /// The value must be a RewardAdInteractionListener or null; any other type makes the cast
        /// throw.
        /// </summary>
        static void set_rewardAdInteractionListener_3(ref object o, object v)
        {
            ((ETModel.RewardVideoAdListener)o).rewardAdInteractionListener = (ETModel.RewardAdInteractionListener)v;
        }
        static object get_rewardVideoAd_4(ref object o)
        {
            return ((ETModel.RewardVideoAdListener)o).rewardVideoAd;
        }
        /// <summary>
        /// The value must be of the field's declared ad type or null; any other type makes the cast
        /// throw.
        /// </summary>
        static void set_rewardVideoAd_4(ref object o, object v)
        {
            ((ETModel.RewardVideoAdListener)o).rewardVideoAd = (ByteDance.Union.RewardVideoAd)v;
        }

        /// <summary>
        /// Nothing is consumed, so __ret is the current top and the new listener is pushed there,
        /// raising the stack by one; isNewObj is not read.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new ETModel.RewardVideoAdListener();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirects construction of RpcException from an int error code and a string.
    /// </summary>
    unsafe class ETModel_RpcException_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.RpcException);
            // The constructor is matched by its (int, string) signature.
            args = new Type[]{typeof(System.Int32), typeof(System.String)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// The error code is at __esp-2 and the string at __esp-1; there is no instance slot
        /// because the object is created here.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;

            System.String rpcStack = null;
            System.Int32 error;
            // The new exception goes into the lowest argument slot, so two slots in become one
            // out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            rpcStack = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // An int is held inline in the slot's Value field, so it is read directly instead of
            // through ToObject.
            error = ptr_of_this_method->Value;

            // Arguments are passed in declaration order: error code first, then rpcStack.
            var result_of_this_method = new ETModel.RpcException(error, rpcStack);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirection for the scene change component's asynchronous scene change by name.
    /// </summary>
    unsafe class ETModel_SceneChangeComponent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.SceneChangeComponent);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("ChangeSceneAsync", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeSceneAsync_0);
        }


        /// <summary>
        /// The instance sits at __esp-2 under the scene name at __esp-1.
        /// </summary>
        static StackObject* ChangeSceneAsync_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //ETModel.ETTask

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            //System.String sceneName
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String sceneName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.SceneChangeComponent instance_of_this_method = (ETModel.SceneChangeComponent)typeof(ETModel.SceneChangeComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The returned task object is pushed as is; this redirection does not wait for it to
            // finish.
            var result_of_this_method = instance_of_this_method.ChangeSceneAsync(sceneName);

            // The task replaces the instance slot, so two slots in become one out.
            return ILIntepreter.PushObject(__esp - 2, __mStack, result_of_this_method);
        }



    }
}
