/*
 * Builds a classification rule for exceptions of type T by chaining, since each With call returns
 * the builder; in ItemBatch, Flush stores the settings so far as the rule for typeof(T), replacing
 * any earlier rule.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;

[Token(Token = "0x20000DB")]
public interface IFaultPolicy<T> where T : Exception
{
	[Token(Token = "0x6000434")]
	void Flush();

	[Token(Token = "0x6000435")]
	IFaultPolicy<T> WithMessage(string message);

	[Token(Token = "0x6000436")]
	IFaultPolicy<T> WithHandler(ExceptionMessageSelector<T> handler);

	[Token(Token = "0x6000437")]
	IFaultPolicy<T> WithRetryCount(int code);

	[Token(Token = "0x6000438")]
	IFaultPolicy<T> WithRange(int code, int lastCode);

	[Token(Token = "0x6000439")]
	IFaultPolicy<T> WithFilter(int code, ErrorCodeSelector<T> selector);
}
