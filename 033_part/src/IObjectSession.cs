/*
 * Disposable session contract that accepts object specs through a write-only property and exposes
 * its batch, local id, remapper and an initialization Task. InitializeTask lets callers await
 * setup, and MatchesFilter tests a set of InstantiationFlags against the session.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Il2CppDummyDll;
using BelriTro.ObjectModel;

[Token(Token = "0x200008C")]
public interface IObjectSession : IDisposable
{
    [Token(Token = "0x1700012F")]
    IEnumerable<ObjectSource> ObjectSpecs { [Token(Token = "0x6000420")] set; }

    [Token(Token = "0x17000130")]
    GameObjectBatch Link { [Token(Token = "0x6000421")] get; }

    [Token(Token = "0x17000131")]
    LocalId LocalObjectId { [Token(Token = "0x6000422")] get; }

    [Token(Token = "0x17000132")]
    IEntityRemapper SessionState { [Token(Token = "0x6000423")] get; }

    [Token(Token = "0x17000133")]
    Task InitializeTask { [Token(Token = "0x6000424")] get; }

    [Token(Token = "0x6000425")]
    bool MatchesFilter(InstantiationFlags flags);
}
