/*
 * Hash contributor with optional payload and signature bytes and a Unity source object.
 */
using JetBrains.Annotations;
using UnityEngine;

public interface IHashedAsset : IHashContributor
{
	[CanBeNull]
	byte[] Payload { get; set; }

	[CanBeNull]
	byte[] Signature { get; set; }

	Object Source { get; }
}
