/*
 * Declares an internal, disposable message sink that produces RoomSaveResult values asynchronously
 * under pause and cancellation tokens. It also turns pipeline operations into LockRetryRunner
 * objects through Map or Project.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x200007E")]
internal interface IDataTransformer : IMessageSink, IDisposable
{
	[Token(Token = "0x600022E")]
	Task<RoomSaveResult> TransformAsync(RoomSaveResult result, PauseToken pauseToken, CancellationToken cancellationToken);

	/// <summary>
	/// Unlike TransformAsync, this takes no input result, and its cancellation token comes before
	/// the pause token.
	/// </summary>
	[Token(Token = "0x600022F")]
	Task<RoomSaveResult> ProcessAsync(CancellationToken cancellationToken, PauseToken pauseToken);

	[Token(Token = "0x6000230")]
	LockRetryRunner Map(PipelineOperation operation, TimerHost<string>.StackTimer timer);

	[Token(Token = "0x6000231")]
	LockRetryRunner Project(PipelineOperation operation, TimerHost<string>.StackTimer timer);
}
