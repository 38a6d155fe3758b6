using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Debugger = System.Diagnostics.Debugger;
using StringBuilder = System.Text.StringBuilder;

public abstract class DiagnosticFormatter : ILabeled
{
	public static bool IsVerbose = false;
	private readonly string _msg;

	public abstract string GetTag();
	public virtual ILabeled? Parent => null;

	public virtual string GetLabel()
	{
		return _msg;
	}

	public void AppendHeader(StringBuilder builder)
	{
		builder.Append(GetTag()).Append(": ").Append(_msg);
	}
	public void AppendBody(StringBuilder builder)
	{
		builder.Append('(').Append(GetTag()).Append(':').Append(_msg).Append(')');
	}
	public void AppendFooter(StringBuilder builder)
	{
		builder.Append("---").Append(GetTag()).Append(": ").Append(_msg).Append("---");
	}
	public void AppendDetails(StringBuilder builder)
	{
		AppendPair(builder, GetTag(), _msg);
	}

	public static void AppendPair(StringBuilder StrBldr, string Name, string Value)
	{
		if(StrBldr.Length != 0) StrBldr.Append(' ');
		StrBldr.Append('[').Append(Name).Append(':').Append(Value).Append(']');
	}

	public override string ToString()
	{
		return $"{GetTag()}: {_msg}";
	}
}


public partial class ErrorCase<TErr> : ErrorCaseBase
{
	public readonly TErr Error;

	public static ErrorCase<TErr> Create(in TErr error)
	{
		return new ErrorCase<TErr>(error);
	}
}

public partial class OkCase<TOk> : OkCaseBase
{
	public readonly TOk Value;

	public static OkCase<TOk> Create(in TOk value)
	{
		return new OkCase<TOk>(value);
	}
}


public readonly struct Result<TOk, TErr> : IEquatable<Result<TOk, TErr>>
{
	public bool IsOk => !IsErr;
	public bool IsErr => !errCompare.Equals(Error, default(TErr));

	internal readonly TOk Value;
	internal readonly TErr Error;

	private static readonly EqualityComparer<TErr> errCompare = EqualityComparer<TErr>.Default;


	internal Result(in TErr err, in TOk item)
	{
		Value = item;
		Error = err;
	}
	public static Result<TOk, TErr> FromError(in TErr err)
	{
		return new Result<TOk, TErr>(err, default(TOk));
	}
	public static Result<TOk, TErr> FromValue(in TOk item)
	{
		return new Result<TOk, TErr>(default(TErr), item);
	}



	public Result<UOk, TErr> CastOk<UOk>()
	{
		if(IsErr)
			return Result<UOk, TErr>.FromError(Error);

		return Result<UOk, TErr>.FromValue((UOk)(object)Value);
	}
	public Result<UOk, TErr> ConvertOk<UOk>()
	{
		if(IsErr)
			return Result<UOk, TErr>.FromError(Error);

		return Result<UOk, TErr>.FromValue((UOk)Convert.ChangeType(Value, typeof(UOk)));
	}
	public Result<TOk, UErr> CastErr<UErr>()
	{
		if(IsErr)
			return Result<TOk, UErr>.FromError((UErr)(object)Error);

		return Result<TOk, UErr>.FromValue(Value);
	}
	public Result<UnitValue, TErr> DiscardOk()
	{
		if(IsErr)
			return Result<UnitValue, TErr>.FromError(Error);

		return default(Result<UnitValue, TErr>);
	}


	public static bool operator ==(in Result<TOk, TErr> lhs, in Result<TOk, TErr> rhs)
	{
		if(lhs.IsErr && rhs.IsErr)
			return errCompare.Equals(lhs.Error, rhs.Error);
		else if(lhs.IsOk && rhs.IsOk)
			return EqualityComparer<TOk>.Default.Equals(lhs.Value, rhs.Value);
		else
			return false;
	}
	public static bool operator !=(in Result<TOk, TErr> lhs, in Result<TOk, TErr> rhs)
	{
		return !(lhs == rhs);
	}
	public bool Equals(Result<TOk, TErr> other)
	{
		return this == other;
	}
	public override bool Equals(object? obj)
	{
		return obj is Result<TOk, TErr> other && this == other;
	}
	public override int GetHashCode()
	{
		return Error != null ? Error.GetHashCode() : Value != null ? Value.GetHashCode() : 0;
	}
	public override string ToString()
	{
		if(IsErr) return $"Error({Error})";
		else return $"Ok({Value})";
	}
}


public static class ResultExtensions
{
	public static Result<TOk, TErr> WithOk<TOk, TErr>(this in Result<TOk, TErr> result, in TOk item) => result.IsOk ? Result<TOk, TErr>.FromValue(item) : result;
	public static Result<UnitValue, TErr> WithUnitOk<TErr>(this in Result<UnitValue, TErr> result) => result.IsOk ? Result<UnitValue, TErr>.FromValue(UnitValue.Instance) : result;
	public static Result<TOk, TErr> WithErr<TOk, TErr>(this in Result<TOk, TErr> result, in TErr err) => Result<TOk, TErr>.FromError(err);


	public static TOk UnwrapOk<TOk, TErr>(this in Result<TOk, TErr> result)
	{
		#if DEBUG
		if(result.IsErr && DiagnosticFormatter.IsVerbose)
		{
			StringBuilder msg = new StringBuilder("Called 'Unwrap' on an Error 'Result'.\n");
			if(result.Error is DiagnosticFormatter formatter)
				formatter.AppendDetails(msg);
			throw new System.Exception(msg.ToString());
		}
		#endif //DEBUG
		return result.Value;
	}
	public static async Task<TOk> UnwrapOkAsync<TOk, TErr>(this Task<Result<TOk, TErr>> result)
	{
		return (await result).UnwrapOk();
	}

	public static TErr UnwrapErr<TOk, TErr>(this in Result<TOk, TErr> result)
	{
		return result.Error;
	}

	public static bool TryConvert<TOk, TErr, UOk, UErr>(this in Result<TOk, TErr> result, out Result<UOk, UErr> generic) where TErr : UErr
	{
		if(result.IsErr)
		{
			generic = Result<UOk, UErr>.FromError(result.Error);
			return true;
		}
		else
		{
			generic = default(Result<UOk, UErr>);
			return false;
		}
	}
	public static bool TryGetOk<TOk, TErr>(this in Result<TOk, TErr> result, out TOk item) 
	{
		if(result.IsOk)
		{
			item = result.Value;
			return true;
		}
		else
		{
			item = default(TOk);
			return false;
		}
	}
	public static bool TryGetErr<TOk, TErr>(this in Result<TOk, TErr> result, out TErr err)
	{
		if(result.IsErr)
		{
			err = result.Error;
			return true;
		}
		else
		{
			err = default(TErr);
			return false;
		}
	}
	public static bool TryDeconstruct<TOk, TErr>(this in Result<TOk, TErr> result, out TOk item, out TErr err)
	{
		item = result.Value;
		err = result.Error;
		return result.IsOk;
	}
	public static bool TrySplitOk<TOk, TErr>(this in Result<TOk, TErr> result, out TOk item, out Result<TOk, TErr> rest)
	{
		if(result.IsOk)
		{
			item = result.Value;
			rest = default(Result<TOk, TErr>);
			return true;
		}
		else
		{
			item = default(TOk);
			rest = result;
			return false;
		}
	}
	public static bool TryConvertWithOk<TOk, TErr, UOk, UErr>(this in Result<TOk, TErr> result, out TOk item, out Result<UOk, UErr> generic) where TErr : UErr
	{
		if(result.IsOk)
		{
			item = result.Value;
			generic = default(Result<UOk, UErr>);
			return true;
		}
		else
		{
			item = default(TOk);
			generic = Result<UOk, UErr>.FromError(result.Error);
			return false;
		}
	}
	public static bool TryUnwrapUnit<TOk, TErr>(this in Result<TOk, TErr> result, out TOk item, out Result<UnitValue, TErr> unit)
	{
		if(result.IsOk)
		{
			item = result.Value;
			unit = default(Result<UnitValue, TErr>);
			return true;
		}
		else
		{
			item = default(TOk);
			unit = Result<UnitValue, TErr>.FromError(result.Error);
			return false;
		}
	}
	public static Result<UOk, UErr> WidenTo<TOk, TErr, UOk, UErr>(this in Result<TOk, TErr> result, in Result<UOk, UErr> target) where TOk : UOk where TErr : UErr
	{
		if(result.IsOk)
			return Result<UOk, UErr>.FromValue(result.Value);

		return Result<UOk, UErr>.FromError(result.Error);
	}

	public static Result<TOk[], TErr> Collect<TOk, TErr>(this IEnumerable<Result<TOk, TErr>> results)
	{
		List<TOk> items = new List<TOk>();
		foreach(Result<TOk, TErr> result in results)
		{
			if(result.IsErr)
				return Result<TOk[], TErr>.FromError(result.Error);

			items.Add(result.Value);
		}

		return Result<TOk[], TErr>.FromValue(items.ToArray());
	}

	public static IEnumerable<TOk> GetOks<TOk, TErr>(this IEnumerable<Result<TOk, TErr>> results)
	{
		foreach(Result<TOk, TErr> result in results)
			if(result.IsOk) yield return result.UnwrapOk();
	}
}
