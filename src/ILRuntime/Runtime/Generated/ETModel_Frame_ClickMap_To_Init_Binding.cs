/*
 * Registers ILRuntime bindings so that interpreted script code reaching a set of ETModel host
 * types calls direct delegates instead of going through reflection. Each Register method finds a
 * CLR method, constructor or field by reflection. It hands the AppDomain either a redirection
 * delegate or a getter and setter pair for it. At call time each redirection reads its arguments
 * off the interpreter's StackObject stack, from the last argument down to the instance. It
 * converts each one with CheckCLRTypes, frees each reference slot, calls the real member and
 * writes any result into the lowest slot it consumed.
 */
namespace ILRuntime.Runtime.Generated {
    internal partial class ETModel_Frame_ClickMap_Binding {
        /// <summary>
        /// Maps the X, Y and Z float setters and the parameterless constructor of Frame_ClickMap to
        /// redirection delegates, so script code that constructs the type or writes these
        /// properties skips reflection.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // Public, Instance, Static and DeclaredOnly together mean inherited members are not
            // matched, so every lookup below must name a public member declared on the type
            // itself.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ETModel.Frame_ClickMap);
            // The exact parameter type array selects the overload, so only a set_X taking a single
            // float is matched.
            args = new System.Type[]{typeof(float)};
            method = type.GetMethod("set_X", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(set_X_0));
            args = new System.Type[]{typeof(float)};
            method = type.GetMethod("set_Y", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(set_Y_1));
            args = new System.Type[]{typeof(float)};
            method = type.GetMethod("set_Z", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(set_Z_2));
            // An empty type array selects the parameterless constructor; it is registered through
            // the same redirection call as methods because a ConstructorInfo is a MethodBase.
            args = new System.Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Ctor_0));
        }
        /// <summary>
        /// Handles construction from script: no arguments sit on the stack, so the result slot is
        /// __esp itself (minus 0) and the new object is pushed there, growing the stack by one
        /// entry; isNewObj is not consulted.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            ETModel.Frame_ClickMap result_of_this_method = new ETModel.Frame_ClickMap();
            // PushObject stores the object in the slot at __ret, backed by __mStack, and returns
            // the slot after it, which becomes the interpreter's new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
    internal partial class ETModel_G2C_EnterMap_Binding {
        /// <summary>
        /// Registers only the UnitId getter of G2C_EnterMap; the empty args array matches the
        /// getter, which takes no parameters.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ETModel.G2C_EnterMap);
            args = new System.Type[0];
            method = type.GetMethod("get_UnitId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_UnitId_0));
        }
    }
    internal class ETModel_GameObjectHelper_Binding {
        /// <summary>
        /// Type.GetMethod cannot match an open generic method by closed argument types, so every
        /// generic method definition is first grouped by name, and each candidate named Get is then
        /// tested against the wanted instantiation.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Type type = typeof(ETModel.GameObjectHelper);
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Reflection.MethodInfo>> genericMethods = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Reflection.MethodInfo>>();
            System.Collections.Generic.List<System.Reflection.MethodInfo> lst = null;
            // GetMethods() with no flags uses the default public instance and static lookup,
            // inherited members included, unlike the DeclaredOnly flag used by the other Register
            // methods; non-generic methods are skipped.
            foreach (System.Reflection.MethodInfo m in type.GetMethods()) {
                if (m.IsGenericMethodDefinition) {
                    // Several overloads can share a name, so each name maps to a list rather than
                    // to a single MethodInfo.
                    if (!genericMethods.TryGetValue(m.Name, out lst)) {
                        lst = new System.Collections.Generic.List<System.Reflection.MethodInfo>();
                        genericMethods[m.Name] = lst;
                    }
                    lst.Add(m);
                }
            }
            args = new System.Type[]{typeof(UnityEngine.TextAsset)};
            if (genericMethods.TryGetValue("Get", out lst)) {
                foreach (System.Reflection.MethodInfo m in lst) {
                    // MatchGenericParameters checks that substituting TextAsset gives return type
                    // TextAsset and parameters (GameObject, string), which picks that one Get
                    // overload out of any others.
                    if (ILRuntime.CLR.Utils.Extensions.MatchGenericParameters(m, args, typeof(UnityEngine.TextAsset), new System.Type[]{typeof(UnityEngine.GameObject), typeof(string)})) {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Get_0));
                        // Stops at the first match; if no Get overload matches, nothing is
                        // registered and the method simply returns.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Redirection for the static Get&lt;TextAsset&gt;(gameObject, key): two arguments and no
        /// instance. For example, with __esp at slot 10, key sits at 9, gameObject at 8, and the
        /// TextAsset result is written at 8.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Get_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Arguments come off last-first: key was pushed after gameObject, so it lies directly
            // below __esp.
            string key = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed once its value has been copied out, before the result is written
            // over the lowest of them.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.GameObject), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            UnityEngine.TextAsset result_of_this_method = ETModel.GameObjectHelper.Get<UnityEngine.TextAsset>(gameObject, key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
    internal class ETModel_GizmosDebug_Binding {
        /// <summary>
        /// Redirects the static Instance getter and exposes the Path field through a getter and
        /// setter, so script reads and writes of Path avoid FieldInfo reflection.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(ETModel.GizmosDebug);
            args = new System.Type[0];
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_Instance_0));
            field = type.GetField("Path", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_Path_0));
            // Registering the setter as well as the getter lets script code assign the field, not
            // only read it.
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_Path_0));
        }
        /// <summary>
        /// Instance is a static getter with no arguments, so, as with the constructor above, the
        /// result is pushed at __esp itself.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            ETModel.GizmosDebug result_of_this_method = ETModel.GizmosDebug.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// Path is read from the object in o; if o is null the cast passes and the member access
        /// throws NullReferenceException.
        /// </summary>
        private static object get_Path_0(ref object o) {
            return ((ETModel.GizmosDebug)o).Path;
        }
        /// <summary>
        /// v must be a List&lt;Vector3&gt; or null; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static void set_Path_0(ref object o, object v) {
            ((ETModel.GizmosDebug)o).Path = (System.Collections.Generic.List<UnityEngine.Vector3>)v;
        }
    }
    internal class ETModel_GlobalConfigComponent_Binding {
        /// <summary>
        /// Only field accessors are registered here, so no unsafe stack handling is needed;
        /// Instance is static while GlobalProto is read from a component instance.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Type type = typeof(ETModel.GlobalConfigComponent);
            System.Reflection.FieldInfo field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_Instance_0));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_Instance_0));
            field = type.GetField("GlobalProto", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_GlobalProto_1));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_GlobalProto_1));
        }
        /// <summary>
        /// Instance is static, so o is ignored and may be null.
        /// </summary>
        private static object get_Instance_0(ref object o) {
            return ETModel.GlobalConfigComponent.Instance;
        }
        /// <summary>
        /// Assigning replaces the single static Instance seen by all host and script code.
        /// </summary>
        private static void set_Instance_0(ref object o, object v) {
            ETModel.GlobalConfigComponent.Instance = (ETModel.GlobalConfigComponent)v;
        }
        /// <summary>
        /// GlobalProto is an instance field, so o must be the GlobalConfigComponent being read.
        /// </summary>
        private static object get_GlobalProto_1(ref object o) {
            return ((ETModel.GlobalConfigComponent)o).GlobalProto;
        }
        private static void set_GlobalProto_1(ref object o, object v) {
            ((ETModel.GlobalConfigComponent)o).GlobalProto = (ETModel.GlobalProto)v;
        }
    }
    internal class ETModel_GlobalProto_Binding {
        /// <summary>
        /// Exposes the Address string field of a GlobalProto instance for reading and writing from
        /// script.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field = typeof(ETModel.GlobalProto).GetField("Address", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_Address_0));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_Address_0));
        }
        private static object get_Address_0(ref object o) {
            return ((ETModel.GlobalProto)o).Address;
        }
        private static void set_Address_0(ref object o, object v) {
            ((ETModel.GlobalProto)o).Address = (string)v;
        }
    }
    internal class ETModel_IAPComponent_Binding {
        /// <summary>
        /// Redirects OnBuyDiamonds(int, Action), Init(List&lt;string&gt;, List&lt;string&gt;) and
        /// RestorePurchases() on IAPComponent instances, plus accessors for its static Instance
        /// field.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(ETModel.IAPComponent);
            // GetMethod returns only the overload whose parameters are exactly int and Action in
            // this order.
            args = new System.Type[]{typeof(int), typeof(System.Action)};
            method = type.GetMethod("OnBuyDiamonds", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(OnBuyDiamonds_0));
            args = new System.Type[]{typeof(System.Collections.Generic.List<string>), typeof(System.Collections.Generic.List<string>)};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Init_1));
            args = new System.Type[0];
            method = type.GetMethod("RestorePurchases", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(RestorePurchases_2));
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_Instance_0));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_Instance_0));
        }
        /// <summary>
        /// Instance method with two arguments, so three slots are consumed: callback at __esp-1,
        /// value at -2, the IAPComponent at -3, which becomes __ret. The method is void, so __ret
        /// is returned with nothing pushed, dropping all three slots.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* OnBuyDiamonds_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the object stored in the slot to the CLR type System.Action
            // before the cast.
            System.Action callback = (System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The int lives inline in the slot's Value field, so it is read directly and needs no
            // Free, unlike the reference-typed slots around it.
            int value = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // If this slot holds null the cast succeeds and the call below throws
            // NullReferenceException.
            ETModel.IAPComponent instance_of_this_method = (ETModel.IAPComponent)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.IAPComponent), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.OnBuyDiamonds(value, callback);
            return __ret;
        }
        /// <summary>
        /// Arguments come off in reverse: secondList at __esp-1, firstList at -2, the instance at
        /// -3; reading them in another order would pass the lists to Init swapped.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Init_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<string> secondList = (System.Collections.Generic.List<string>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<string>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<string> firstList = (System.Collections.Generic.List<string>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<string>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ETModel.IAPComponent instance_of_this_method = (ETModel.IAPComponent)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.IAPComponent), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Init(firstList, secondList);
            return __ret;
        }
        /// <summary>
        /// Only the instance is on the stack, so __ret and the instance pointer are both __esp-1;
        /// after the void call, returning __ret removes that single slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* RestorePurchases_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ETModel.IAPComponent instance_of_this_method = (ETModel.IAPComponent)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.IAPComponent), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.RestorePurchases();
            return __ret;
        }
        /// <summary>
        /// Instance is static, so o is ignored.
        /// </summary>
        private static object get_Instance_0(ref object o) {
            return ETModel.IAPComponent.Instance;
        }
        private static void set_Instance_0(ref object o, object v) {
            ETModel.IAPComponent.Instance = (ETModel.IAPComponent)v;
        }
    }
    internal partial class ETModel_IdGenerater_Binding {
        /// <summary>
        /// Registers the parameterless GenerateInstanceId of IdGenerater; the empty args array
        /// rules out overloads taking arguments.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ETModel.IdGenerater);
            args = new System.Type[0];
            method = type.GetMethod("GenerateInstanceId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(GenerateInstanceId_0));
        }
    }
    internal class ETModel_IMessagePacker_Binding {
        /// <summary>
        /// DeserializeFrom is looked up on the interface type, and the handler's call dispatches to
        /// whichever class implements IMessagePacker on the instance.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ETModel.IMessagePacker);
            args = new System.Type[]{typeof(object), typeof(System.IO.MemoryStream)};
            method = type.GetMethod("DeserializeFrom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(DeserializeFrom_0));
        }
        /// <summary>
        /// Three slots are consumed: stream at __esp-1, the target object at -2, the packer at -3,
        /// which receives the result.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* DeserializeFrom_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.MemoryStream stream = (System.IO.MemoryStream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.MemoryStream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The target is typed only as object, so any script or host value passes through after
            // CheckCLRTypes.
            object instance = ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ETModel.IMessagePacker instance_of_this_method = (ETModel.IMessagePacker)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.IMessagePacker), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            object result_of_this_method = instance_of_this_method.DeserializeFrom(instance, stream);
            // When the result is a cross-binding adaptor wrapping an interpreted instance, the
            // wrapped ILInstance is pushed instead, so script code gets its own object back rather
            // than the host-side adaptor.
            if (result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType) {
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)result_of_this_method).ILInstance, true);
            }
            // The final PushObject argument is true here, where the declared return type is
            // object, while the handlers above returning concrete reference types pass false.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }
    }
    internal class ETModel_Init_Binding {
        /// <summary>
        /// Exposes the two delegate fields of Init to script code through getter and setter pairs;
        /// both are instance fields read from the Init passed in o.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Type type = typeof(ETModel.Init);
            System.Reflection.FieldInfo field = type.GetField("OnApplicationFocusEvent", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_OnApplicationFocusEvent_0));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_OnApplicationFocusEvent_0));
            field = type.GetField("OnLogMessageReceived", flag);
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_OnLogMessageReceived_1));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_OnLogMessageReceived_1));
        }
        private static object get_OnApplicationFocusEvent_0(ref object o) {
            return ((ETModel.Init)o).OnApplicationFocusEvent;
        }
        /// <summary>
        /// v must already be an Action&lt;bool&gt; or null; a delegate of any other type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        private static void set_OnApplicationFocusEvent_0(ref object o, object v) {
            ((ETModel.Init)o).OnApplicationFocusEvent = (System.Action<bool>)v;
        }
        private static object get_OnLogMessageReceived_1(ref object o) {
            return ((ETModel.Init)o).OnLogMessageReceived;
        }
        /// <summary>
        /// The stored delegate must have the exact Action&lt;string, string, LogType&gt; type; a
        /// delegate with a matching shape but a different type fails the cast.
        /// </summary>
        private static void set_OnLogMessageReceived_1(ref object o, object v) {
            ((ETModel.Init)o).OnLogMessageReceived = (System.Action<string, string, UnityEngine.LogType>)v;
        }
    }
}
