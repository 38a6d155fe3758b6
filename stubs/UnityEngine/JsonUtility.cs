// Stand-in for UnityEngine.JsonUtility: fills an object's serialized fields (public fields and
// [SerializeField] privates, nested [Serializable] types, arrays and lists, references to live
// objects as {"instanceID": id}) from JSON, then calls OnAfterDeserialize on each
// ISerializationCallbackReceiver it filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			return (T)FromJson(json, typeof(T));
		}

		public static object FromJson(string json, Type type)
		{
			using JsonDocument document = JsonDocument.Parse(json);
			return Read(document.RootElement, type, null);
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			using JsonDocument document = JsonDocument.Parse(json);
			Populate(document.RootElement, objectToOverwrite);
		}

		private static void Populate(JsonElement element, object target)
		{
			foreach (FieldInfo field in SerializedFields(target.GetType()))
			{
				if (element.TryGetProperty(field.Name, out JsonElement value))
				{
					field.SetValue(target, Read(value, field.FieldType, field.GetValue(target)));
				}
			}
			(target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}

		private static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic ? !field.IsDefined(typeof(NonSerializedAttribute)) : field.IsDefined(typeof(SerializeField));
					if (serialized && !field.IsInitOnly)
					{
						yield return field;
					}
				}
			}
		}

		private static object Read(JsonElement element, Type type, object existing)
		{
			if (element.ValueKind == JsonValueKind.Null)
			{
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			}
			if (type == typeof(string))
			{
				return element.GetString();
			}
			if (type == typeof(bool))
			{
				return element.GetBoolean();
			}
			if (type.IsEnum)
			{
				return element.ValueKind == JsonValueKind.String
					? Enum.Parse(type, element.GetString())
					: Enum.ToObject(type, element.GetInt64());
			}
			if (type.IsPrimitive || type == typeof(decimal))
			{
				return Convert.ChangeType(element.GetDouble(), type);
			}
			if (type.IsArray)
			{
				Type elementType = type.GetElementType();
				Array array = Array.CreateInstance(elementType, element.GetArrayLength());
				int i = 0;
				foreach (JsonElement item in element.EnumerateArray())
				{
					array.SetValue(Read(item, elementType, null), i++);
				}
				return array;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type elementType = type.GetGenericArguments()[0];
				var list = (IList)Activator.CreateInstance(type);
				foreach (JsonElement item in element.EnumerateArray())
				{
					list.Add(Read(item, elementType, null));
				}
				return list;
			}
			if (typeof(Object).IsAssignableFrom(type) && element.TryGetProperty("instanceID", out JsonElement id))
			{
				return EngineHost.FindObject(id.GetInt32());
			}
			object target = existing ?? Activator.CreateInstance(type, true);
			Populate(element, target);
			return target;
		}
	}
}
