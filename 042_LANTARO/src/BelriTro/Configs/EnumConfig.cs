/*
 * Stores, as a Unity asset, a namespace, a type name, a list of value names and an optional output
 * path. All the fields are private and serialized, so they are edited in the Inspector. The class
 * exposes no members of its own, so other code cannot read them through it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Configs;

public class EnumConfig : UnityEngine.ScriptableObject
{
	[SerializeField]
	private string namespaceName;

	[SerializeField]
	private string enumName;

	[SerializeField]
	private List<string> enumValueNames;

	/// <summary>
	/// Flag paired with pathOverride below; the tooltip there describes the namespace-derived path
	/// assumed when the override is unused.
	/// </summary>
	[SerializeField]
	private bool overrideLocation;

	[Tooltip(@"
        If unused, a directory structure mimicking the namespace is assumed.
        Example:
        Namespace: BelriTro.NoEngine.DataStructures
        Assumed Path: Assets/BelriTro/NoEngine/DataStructures/Generated/
                               ^        ^season^ package name    ^  ^--^ beware the piano!
            Asset name root--/
        
        IMPORTANT: The Path must be a subdirectory of an existing asset repository directory.
                   this means you are free to move the asset in Unity after adding it to the project,
                   but you cannot change the asset root, such as changing https://git.example/Unity/Game.Android-Client
                   to https://git.example/Unity/Game.PlayStation-Client to the same path.")]
	[SerializeField]
	private string pathOverride;
}
