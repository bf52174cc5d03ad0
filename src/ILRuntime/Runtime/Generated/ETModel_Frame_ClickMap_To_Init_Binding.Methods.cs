/*
 * Redirection bodies that let interpreted code call five CLR members directly: the X, Y and Z
 * setters of Frame_ClickMap, the UnitId getter of G2C_EnterMap and IdGenerater.GenerateInstanceId.
 * Each gets esp one past the top argument slot and reads arguments downward, with the instance
 * lowest and the last argument just below esp. It frees object slots once read, calls the member,
 * and returns the new top: the first argument's slot for a void call, or one above it after
 * writing the result there.
 */
namespace ILRuntime.Runtime.Generated {
    internal partial class ETModel_Frame_ClickMap_Binding {
        private static unsafe ILRuntime.Runtime.Stack.StackObject* set_X_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A setter consumes two slots, the instance and the value, so the stack falls back to
            // where the instance was.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Value holds the float's bits; reading them through a float pointer reinterprets them
            // without an int-to-float conversion.
            float value = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The instance is one slot below the value; ToObject turns that slot into the object
            // it refers to.
            ETModel.Frame_ClickMap instance_of_this_method = (ETModel.Frame_ClickMap)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.Frame_ClickMap), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released right after its object has been read out, before the setter
            // runs.
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.X = value;
            // Returning __ret rather than __ret + 1 tells the interpreter that the setter pushed
            // nothing.
            return __ret;
        }
        /// <summary>
        /// Same stack layout and steps as set_X_0, assigning Y.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* set_Y_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float value = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ETModel.Frame_ClickMap instance_of_this_method = (ETModel.Frame_ClickMap)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.Frame_ClickMap), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Y = value;
            return __ret;
        }
        /// <summary>
        /// Same as set_X_0, assigning Z.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* set_Z_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float value = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ETModel.Frame_ClickMap instance_of_this_method = (ETModel.Frame_ClickMap)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.Frame_ClickMap), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Z = value;
            return __ret;
        }
    }
    internal partial class ETModel_G2C_EnterMap_Binding {
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_UnitId_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The one argument, the instance, is replaced by the result, so __ret is the same slot
            // as ptr_of_this_method below it.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ETModel.G2C_EnterMap instance_of_this_method = (ETModel.G2C_EnterMap)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ETModel.G2C_EnterMap), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freed before the slot is overwritten with the long.
            __intp.Free(ptr_of_this_method);
            long result_of_this_method = instance_of_this_method.UnitId;
            // A long spans Value and ValueLow of the one slot.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            // The result slot stays on the stack: for example, with the instance at slot S, the
            // call returns S + 1.
            return __ret + 1;
        }
    }
    internal partial class ETModel_IdGenerater_Binding {
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GenerateInstanceId_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            // Static with no parameters, so nothing is popped: Minus(esp, 0) is esp, and the
            // result goes into the free slot there.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            // Interlocked.Increment on a counter starting at 0 makes the first id 1.
            long result_of_this_method = ETModel.IdGenerater.GenerateInstanceId();
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            // One slot is pushed: called with an empty stack at B, it writes the id into B and
            // returns B + 1.
            return __ret + 1;
        }
    }
}
