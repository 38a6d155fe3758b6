using System;
using System.Collections.Generic;
using Il2CppDummyDll;

/// <summary>
/// Classifies exceptions by the rules set up through WrapAs: each rule, once flushed, gives the
/// exceptions of its type (and derived types) an error code and a message. Exceptions no rule
/// covers get code 0 and their own message.
/// </summary>
[Token(Token = "0x20000CE")]
internal partial class ItemBatch : IErrorClassifier
{
	private readonly Dictionary<Type, Func<Exception, ErrorResult>> rules = new Dictionary<Type, Func<Exception, ErrorResult>>();

	public IFaultPolicy<T> WrapAs<T>() where T : Exception
	{
		return new FaultPolicy<T>(this);
	}

	/// <summary>
	/// The rule of the nearest type the exception derives from.
	/// </summary>
	public ErrorResult Classify(Exception exception)
	{
		for (Type type = exception.GetType(); type != null; type = type.BaseType)
		{
			Func<Exception, ErrorResult> rule;
			lock (rules)
			{
				rules.TryGetValue(type, out rule);
			}
			if (rule != null)
			{
				return rule(exception);
			}
		}
		return new ErrorResult(0, exception.Message);
	}

	public ErrorDetails ToError(Exception exception)
	{
		ErrorResult result = Classify(exception);
		return new ErrorDetails(exception.GetType().Name, result.Code, result.Message);
	}

	/// <summary>
	/// The errors of the exception and of each exception inside it.
	/// </summary>
	public IEnumerable<ErrorDetails> GetErrors(Exception exception)
	{
		yield return ToError(exception);
		IEnumerable<Exception> inner = exception is AggregateException aggregate ? aggregate.InnerExceptions : exception.InnerException != null ? new[] { exception.InnerException } : new Exception[0];
		foreach (Exception each in inner)
		{
			foreach (ErrorDetails error in GetErrors(each))
			{
				yield return error;
			}
		}
	}

	public string GetMessage(Exception exception)
	{
		return Classify(exception).Message;
	}

	/// <summary>
	/// The rule for exceptions of type T as it is built; Flush hands it to the classifier.
	/// </summary>
	private sealed class FaultPolicy<T> : IFaultPolicy<T> where T : Exception
	{
		private readonly ItemBatch owner;

		private string message;

		private ExceptionMessageSelector<T> handler;

		private int code;

		private int lastCode = int.MaxValue;

		private ErrorCodeSelector<T> selector;

		public FaultPolicy(ItemBatch owner)
		{
			this.owner = owner;
		}

		public void Flush()
		{
			string message = this.message;
			ExceptionMessageSelector<T> handler = this.handler;
			int code = this.code;
			int lastCode = this.lastCode;
			ErrorCodeSelector<T> selector = this.selector;
			lock (owner.rules)
			{
				owner.rules[typeof(T)] = exception =>
				{
					int selected = selector != null ? selector((T)exception) : code;
					return new ErrorResult(selected >= code && selected <= lastCode ? selected : code,
						handler != null ? handler((T)exception) : message ?? exception.Message);
				};
			}
		}

		public IFaultPolicy<T> WithMessage(string message)
		{
			this.message = message;
			return this;
		}

		public IFaultPolicy<T> WithHandler(ExceptionMessageSelector<T> handler)
		{
			this.handler = handler;
			return this;
		}

		/// <summary>
		/// One code for every exception of the type.
		/// </summary>
		public IFaultPolicy<T> WithRetryCount(int code)
		{
			this.code = this.lastCode = code;
			return this;
		}

		/// <summary>
		/// Codes from code to lastCode; a selected code outside them falls back to code.
		/// </summary>
		public IFaultPolicy<T> WithRange(int code, int lastCode)
		{
			this.code = code;
			this.lastCode = lastCode;
			return this;
		}

		/// <summary>
		/// The code comes from the selector, with code as the fallback.
		/// </summary>
		public IFaultPolicy<T> WithFilter(int code, ErrorCodeSelector<T> selector)
		{
			this.code = code;
			this.selector = selector;
			return this;
		}
	}
}
