// Stand-in for UnityEngine.JsonUtility: fills an object's serialized fields (public fields and
// [SerializeField] privates, nested [Serializable] types, arrays and lists) from JSON, then calls
// OnAfterDeserialize on each ISerializationCallbackReceiver it filled. A reference to an engine
// object is {"instanceID": id}; a [SerializeReference] field is {"rid": id}, its object (of the
// class named there) in the "references" block: {"RefIds": [{"rid", "type": {"class", "ns", "asm"},
// "data"}]}, as the engine writes them.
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
			ReadReferences(document.RootElement);
			return Read(document.RootElement, type, null);
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			using JsonDocument document = JsonDocument.Parse(json);
			ReadReferences(document.RootElement);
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
			FillNullFields(target);
			(target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}

		/// <summary>
		/// Gives each null serialized array, list and [Serializable] class field an empty array or list
		/// or a new instance (filled alike, ten deep at most), as the engine does for a made or read object.
		/// </summary>
		internal static void FillNullFields(object target, int depth = 0)
		{
			foreach (FieldInfo field in SerializedFields(target.GetType()))
			{
				Type type = field.FieldType;
				if (field.GetValue(target) != null || depth >= 10 || field.IsDefined(typeof(SerializeReference)))
				{
					continue;
				}
				if (type.IsArray)
				{
					field.SetValue(target, Array.CreateInstance(type.GetElementType(), 0));
				}
				else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				{
					field.SetValue(target, Activator.CreateInstance(type));
				}
				else if ((type.Attributes & TypeAttributes.Serializable) != 0 && !type.IsAbstract && !typeof(Object).IsAssignableFrom(type)
					&& type.Namespace?.StartsWith("System") != true
					&& type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				{
					object value = Activator.CreateInstance(type, true);
					FillNullFields(value, depth + 1);
					field.SetValue(target, value);
				}
			}
		}

		private static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic ? !field.IsDefined(typeof(NonSerializedAttribute)) : field.IsDefined(typeof(SerializeField));
					serialized |= field.IsDefined(typeof(SerializeReference));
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
			if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty("rid", out JsonElement rid))
			{
				return ResolveReference(rid.GetInt64());
			}
			if (typeof(Object).IsAssignableFrom(type) && element.ValueKind == JsonValueKind.Object)
			{
				if (element.TryGetProperty("instanceID", out JsonElement id))
				{
					return EngineHost.FindObject(id.GetInt32());
				}
				if (!typeof(ScriptableObject).IsAssignableFrom(type))
				{
					return null;
				}
				// An asset written in place of a reference (a data file's sub-asset) is made and filled here.
				var asset = existing as ScriptableObject ?? ScriptableObject.CreateInstance(type);
				Populate(element, asset);
				return asset;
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
				return Convert.ChangeType(element.TryGetInt64(out long whole) ? whole : (object)element.GetDouble(), type);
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
			object target = existing ?? Activator.CreateInstance(type, true);
			Populate(element, target);
			return target;
		}

		/// <summary>The objects of the "references" block being read, by rid; made when first asked for.</summary>
		[ThreadStatic]
		private static Dictionary<long, (JsonElement type, JsonElement data, object made)> references;

		private static void ReadReferences(JsonElement root)
		{
			references = new Dictionary<long, (JsonElement, JsonElement, object)>();
			if (root.ValueKind == JsonValueKind.Object && root.TryGetProperty("references", out JsonElement block)
				&& block.TryGetProperty("RefIds", out JsonElement ids))
			{
				foreach (JsonElement entry in ids.EnumerateArray())
				{
					references[entry.GetProperty("rid").GetInt64()] = (entry.GetProperty("type"), entry.GetProperty("data"), null);
				}
			}
		}

		private static object ResolveReference(long rid)
		{
			if (!references.TryGetValue(rid, out var entry))
			{
				return null;
			}
			if (entry.made == null)
			{
				string name = entry.type.GetProperty("ns").GetString() + "." + entry.type.GetProperty("class").GetString().Replace('/', '+');
				Type type = Type.GetType(name.TrimStart('.') + ", " + entry.type.GetProperty("asm").GetString(), true);
				entry.made = Activator.CreateInstance(type, true);
				references[rid] = entry;
				Populate(entry.data, entry.made);
			}
			return entry.made;
		}
	}
}
