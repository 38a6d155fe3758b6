/// <summary>
/// The delegate for a step given dependencies and current data
/// </summary>
/// <typeparam name="TDeps">Dependencies passed to the step</typeparam>
/// <typeparam name="TData">Type of the versioned data</typeparam>
/// <param name="deps">Dependencies passed to the step</param>
/// <param name="data">Data the step works on</param>
/// <returns>Outcome of the step</returns>
public delegate Result<UnitValue, Empty> ResultFactory<TDeps, TData>(TDeps deps, TData data);

/// <summary>
/// The delegate for a step that does not require dependencies
/// </summary>
/// <typeparam name="TData">Type of the versioned data</typeparam>
/// <param name="data">Data the step works on</param>
public delegate void DataCallback<TData>(TData data);
