using UnityEngine;

/// <summary>
/// Inspector attribute marking a serialized list that a serializable collection rebuilds itself
/// from.
/// </summary>
public class SerializableCollectionAttribute : PropertyAttribute
{
}
