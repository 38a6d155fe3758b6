/*
 * Declares how an exception becomes error data: a classification result, one ErrorDetails, a
 * sequence of ErrorDetails, or a message string. It also gives a fault policy typed to each
 * exception type.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;

[Token(Token = "0x20000DA")]
public interface IErrorClassifier
{
	[Token(Token = "0x600042F")]
	IFaultPolicy<T> WrapAs<T>() where T : Exception;

	[Token(Token = "0x6000430")]
	ErrorResult Classify(Exception exception);

	[Token(Token = "0x6000431")]
	ErrorDetails ToError(Exception exception);

	[Token(Token = "0x6000432")]
	IEnumerable<ErrorDetails> GetErrors(Exception exception);

	[Token(Token = "0x6000433")]
	string GetMessage(Exception exception);
}
