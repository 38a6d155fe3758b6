/// <summary>
/// Callback that receives the new progress value as a single float.
/// </summary>
public delegate void ProgressChangedHandler(float commonProgress);
