/*
 * Declares one asynchronous search by query, owner id and bundle info. The outcome comes back as a
 * Result of MainAsset and ErrorInfo.
 */
using System.Threading;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x2000033")]
public interface IQueryService
{
	[Token(Token = "0x60000D9")]
	Task<Result<MainAsset, ErrorInfo>> SearchAsync(string query, long ownerId, BundleCatalog.BundleInfo bundle, CancellationToken cancellationToken);
}
