// Stand-in for the ILRuntime interpreter: only what the generated CLR bindings call, plus a host
// side that plays interpreted script code. The interpreter itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);

    public delegate object CLRFieldGetterDelegate(ref object target);

    public delegate void CLRFieldSetterDelegate(ref object target, object value);

    public interface CrossBindingAdaptorType
    {
        object ILInstance { get; }
    }

    public class AppDomain
    {
        readonly Dictionary<MethodBase, CLRRedirectionDelegate> redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> getters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> setters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            redirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            getters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            setters[f] = setter;
        }

        /// <summary>
        /// Calls a method or constructor as script code does: the instance lowest on the stack,
        /// then the arguments in order, last on top; gives back what the redirection pushed.
        /// </summary>
        public unsafe object Invoke(MethodBase method, object instance, params object[] args)
        {
            CLRRedirectionDelegate redirection;
            if (!redirections.TryGetValue(method, out redirection))
            {
                throw new NotSupportedException("No CLR redirection registered for " + method.DeclaringType + "." + method.Name);
            }
            List<object> mStack = new List<object>();
            StackObject* bottom = stackalloc StackObject[args.Length + 2];
            StackObject* esp = bottom;
            IEnumerable<object> values = method.IsStatic || method.IsConstructor ? args : new[] { instance }.Concat(args);
            foreach (object value in values)
            {
                if (value is int || value is bool)
                {
                    esp->ObjectType = ObjectTypes.Integer;
                    esp->Value = value is bool ? ((bool)value ? 1 : 0) : (int)value;
                    esp++;
                }
                else if (value is long)
                {
                    esp->ObjectType = ObjectTypes.Long;
                    *(long*)&esp->Value = (long)value;
                    esp++;
                }
                else if (value is float)
                {
                    esp->ObjectType = ObjectTypes.Float;
                    *(float*)&esp->Value = (float)value;
                    esp++;
                }
                else
                {
                    esp = ILIntepreter.PushObject(esp, mStack, value);
                }
            }
            StackObject* top = redirection(new ILIntepreter(this), esp, mStack, new CLRMethod(method), method.IsConstructor);
            return top > bottom ? StackObject.ToObject(top - 1, this, mStack) : null;
        }

        public object GetField(FieldInfo field, object instance)
        {
            CLRFieldGetterDelegate getter;
            if (!getters.TryGetValue(field, out getter))
            {
                throw new NotSupportedException("No CLR field getter registered for " + field.DeclaringType + "." + field.Name);
            }
            return getter(ref instance);
        }

        public void SetField(FieldInfo field, object instance, object value)
        {
            CLRFieldSetterDelegate setter;
            if (!setters.TryGetValue(field, out setter))
            {
                throw new NotSupportedException("No CLR field setter registered for " + field.DeclaringType + "." + field.Name);
            }
            setter(ref instance, value);
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            AppDomain = domain;
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>
        /// Writes obj at esp, an object slot holding its index in mStack, and returns the new top.
        /// </summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            // isBox is ignored in this stub: every non-null obj, an int or float included, becomes
            // an Object slot indexing mStack, whereas ILRuntime's PushObject writes a primitive
            // straight into the slot when isBox is false.
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
                esp->Value = -1;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            esp->ValueLow = 0;
            return esp + 1;
        }

        /// <summary>
        /// Releases the object an object slot holds.
        /// </summary>
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object) esp->ObjectType = ObjectTypes.Null;
        }
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Object
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
        public CLRMethod(MethodBase method)
        {
            Method = method;
        }

        public MethodBase Method { get; private set; }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Turns a value as the stack holds it into the CLR type: an Integer into a bool or enum.
        /// </summary>
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            // Only bool and enum targets are converted in this stub; ILRuntime's version also
            // narrows Integer values for types such as byte, short and char and swaps script
            // instances for their CLR adaptors.
            if (obj is int && pt == typeof(bool)) return (int)obj != 0;
            if (obj is int && pt.IsEnum) return Enum.ToObject(pt, obj);
            return obj;
        }

        /// <summary>
        /// True when m, closed over genericArguments, returns returnType and takes parameterTypes.
        /// </summary>
        public static bool MatchGenericParameters(this MethodInfo m, Type[] genericArguments, Type returnType, params Type[] parameterTypes)
        {
            if (m.GetGenericArguments().Length != genericArguments.Length) return false;
            MethodInfo closed = m.MakeGenericMethod(genericArguments);
            return closed.ReturnType == returnType && closed.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes);
        }
    }
}
