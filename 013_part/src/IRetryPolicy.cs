/*
 * Declares read-only retry settings: five TimeSpan values (Timeout, RetryDelay, InitialDelay,
 * MaxDelay, Interval) and four flags (IsEnabled, IsRetryable, IsCancelable, IsTransient). The
 * interface sets no relation among the delays. Any rule such as InitialDelay not exceeding
 * MaxDelay is left to implementers and callers.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000073")]
internal interface IRetryPolicy
{
	[Token(Token = "0x17000026")]
	TimeSpan Timeout
	{
		[Token(Token = "0x60001FD")]
		get;
	}

	[Token(Token = "0x17000027")]
	TimeSpan RetryDelay
	{
		[Token(Token = "0x60001FE")]
		get;
	}

	[Token(Token = "0x17000028")]
	TimeSpan InitialDelay
	{
		[Token(Token = "0x60001FF")]
		get;
	}

	[Token(Token = "0x17000029")]
	TimeSpan MaxDelay
	{
		[Token(Token = "0x6000200")]
		get;
	}

	[Token(Token = "0x1700002A")]
	bool IsEnabled
	{
		[Token(Token = "0x6000201")]
		get;
	}

	[Token(Token = "0x1700002B")]
	bool IsRetryable
	{
		[Token(Token = "0x6000202")]
		get;
	}

	[Token(Token = "0x1700002C")]
	bool IsCancelable
	{
		[Token(Token = "0x6000203")]
		get;
	}

	[Token(Token = "0x1700002D")]
	bool IsTransient
	{
		[Token(Token = "0x6000204")]
		get;
	}

	[Token(Token = "0x1700002E")]
	TimeSpan Interval
	{
		[Token(Token = "0x6000205")]
		get;
	}
}
