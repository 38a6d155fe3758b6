/*
 * An implementer feeds its data into an incremental hash that the caller supplies.
 */
using System.Security.Cryptography;
using JetBrains.Annotations;

public interface IHashContributor
{
	void AppendToHash([NotNull] IncrementalHash hash);
}
