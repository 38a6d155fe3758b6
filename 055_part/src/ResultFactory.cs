/// <summary>
/// Builds Result values, with T as the error type for Ok and OkUnit but the success type for Err.
/// </summary>
public static class ResultFactory<T>
{
	public static Result<TOk, T> Ok<TOk>(in TOk item) => Result<TOk, T>.FromValue(item);
	public static Result<UnitValue, T> OkUnit() => Result<UnitValue, T>.FromValue(UnitValue.Instance);
	public static Result<T, TErr> Err<TErr>(in TErr err) => Result<T, TErr>.FromError(err);
}
