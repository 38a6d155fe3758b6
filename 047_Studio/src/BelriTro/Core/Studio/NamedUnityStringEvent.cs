/*
 * Wraps named events that take a string together with another typed value. The single-parameter
 * event fires with its serialized default string. Each two-parameter event passes GetEventName()
 * first and then either its serialized defaultValue2 or the caller's value. TryInvokeEvent always
 * goes through TryInvokeInternal with the event returned by GetUnityEvent(). A separate accessor
 * stores a target object, a type name and a method name, resolves that method by reflection once,
 * and formats a readable label from them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Scripting;

namespace BelriTro.Core.Studio
{
    [Serializable]
    [NamedEventType]
    [Preserve]
    public sealed class NamedUnityStringEvent : OneParamNamedUnityEvent<UnityStringEvent>
    {
        [SerializeField] private string defaultValue;
        /// <summary>
        /// Lists the parameter types in invocation order; here there is only the one string.
        /// </summary>
        private static List<Type> inputTypes = new List<Type> { typeof(string) };
        public override void InvokeEvent()
        {
            // Fires with the serialized default; for example, a defaultValue of "on" makes
            // listeners receive "on".
            Invoke(defaultValue);
        }

        /// <summary>
        /// Passes only the value; the two-parameter events below pass the event name first.
        /// </summary>
        public override bool TryInvokeEvent(string value)
        {
            return TryInvokeInternal(GetUnityEvent(), value);
        }
    }

    [Serializable]
    [NamedEventType]
    [Preserve]
    public sealed class NamedUnityStringBooleanEvent : TwoParamNamedUnityEvent<UnityStringBooleanEvent>
    {
        [SerializeField] private bool defaultValue2;
        private static List<Type> inputTypes = new List<Type> { typeof(string), typeof(bool) };
        public override void InvokeEvent()
        {
            // The event name always goes first; for example, a name "Door" with defaultValue2 true
            // gives Invoke("Door", true).
            Invoke(GetEventName(), defaultValue2);
        }

        public override bool TryInvokeEvent(bool value)
        {
            // The caller's value takes the place of defaultValue2 only, while the name still comes
            // from GetEventName; the result is whatever TryInvokeInternal reports.
            return TryInvokeInternal(GetUnityEvent(), GetEventName(), value);
        }
    }

    [Serializable]
    [NamedEventType]
    [Preserve]
    public sealed class NamedUnityStringFloatEvent : TwoParamNamedUnityEvent<UnityStringFloatEvent>
    {
        [SerializeField] private float defaultValue2;
        private static List<Type> inputTypes = new List<Type> { typeof(string), typeof(float) };

        public override void InvokeEvent()
        {
            Invoke(GetEventName(), defaultValue2);
        }

        public override bool TryInvokeEvent(float value)
        {
            return TryInvokeInternal(GetUnityEvent(), GetEventName(), value);
        }
    }

    [Serializable]
    [NamedEventType]
    [Preserve]
    public sealed class NamedUnityStringIntEvent : TwoParamNamedUnityEvent<UnityStringIntEvent>
    {
        [SerializeField] private int defaultValue2;
        private static List<Type> inputTypes = new List<Type> { typeof(string), typeof(int) };
        public override void InvokeEvent()
        {
            Invoke(GetEventName(), defaultValue2);
        }

        public override bool TryInvokeEvent(int value)
        {
            return TryInvokeInternal(GetUnityEvent(), GetEventName(), value);
        }
    }

    [Serializable]
    [NamedEventType]
    [Preserve]
    public sealed class NamedUnityStringStringEvent : TwoParamNamedUnityEvent<UnityStringStringEvent>
    {
        [SerializeField] private string defaultValue2;
        /// <summary>
        /// Both entries are string: the first is the event name and the second is the value.
        /// </summary>
        private static List<Type> inputTypes = new List<Type> { typeof(string), typeof(string) };
        public override void InvokeEvent()
        {
            Invoke(GetEventName(), defaultValue2);
        }

        public override bool TryInvokeEvent(string value)
        {
            return TryInvokeInternal(GetUnityEvent(), GetEventName(), value);
        }
    }

    [Serializable]
    public class BelriTroObjectPropertyAccessor
    {
        public UnityEngine.Object target;

        public string targetAssemblyTypeName;

        public string propertyMethodName;

        /// <summary>
        /// Unity does not serialize this field, because it is private and has no SerializeField.
        /// ResolveTargetMethod fills it on first use.
        /// </summary>
        private MethodInfo cachedTargetMethod;

        /// <summary>
        /// Finds the named method on the stored type once and keeps it; null when the type or the
        /// method is not found.
        /// </summary>
        public MethodInfo ResolveTargetMethod()
        {
            // A failed lookup leaves the cache null, so every later call tries again. After a
            // lookup succeeds, changing the type or method name does not refresh the cache.
            if (cachedTargetMethod == null)
            {
                // Type.GetType needs an assembly-qualified name unless the type lives in the
                // calling assembly or mscorlib. The flags match public instance or static methods
                // only.
                cachedTargetMethod = Type.GetType(targetAssemblyTypeName)?.GetMethod(propertyMethodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            }
            return cachedTargetMethod;
        }

        public string GetTargetAssemblyTypeName()
        {
            // For a target named "Lamp", type "Light" and method "GetIntensity", this gives "Lamp:
            // Light.GetIntensity()". With no target the null name concatenates as empty, giving ":
            // Light.GetIntensity()".
            return FormattedPropertyName + ": " + targetAssemblyTypeName + "." + propertyMethodName + "()";
        }

        /// <summary>
        /// The name of the target object the member is read on.
        /// </summary>
        private string FormattedPropertyName
        {
            get
            {
                // Unity's overloaded != also treats a destroyed object as null, so a destroyed
                // target yields no name.
                return target != null ? target.name : null;
            }
        }
    }
}
