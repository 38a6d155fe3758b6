/// <summary>
/// Generic base for easing a value toward a target. Subclasses supply the damping step and the
/// arrival test. Sample keeps the velocity between calls and snaps to Target once HasReached holds.
/// </summary>
public abstract class SmoothedValue<T>
{
	public const float Epsilon = 0.0001f;

	public T Current
	{
		get;
		private set;
	}

	public T Target
	{
		get;
		private set;
	}

	public T Velocity
	{
		get;
		private set;
	}

	public abstract T Value
	{
		get;
	}

	public abstract T MaxSpeed
	{
		get;
	}

	public void SetTarget(T target)
	{
		Target = target;
	}

	public void SnapTo(T target)
	{
		Target = target;
		SetCurrent(target, true);
	}

	public void SetCurrent(T current, bool resetVelocity = false)
	{
		Current = current;
		if (resetVelocity)
		{
			Velocity = default(T);
		}
	}

	public T Sample(float smoothTime, float deltaTime)
	{
		return Sample(smoothTime, float.PositiveInfinity, deltaTime);
	}

	public T Sample(float smoothTime, float maxSpeed, float deltaTime)
	{
		// The subclass decides what counts as arrival; on arrival Current takes Target and
		// Velocity resets to default(T).
		if (HasReached(Current))
		{
			SnapTo(Target);
			return Current;
		}
		// The velocity is copied into a local because a property can't be passed by ref.
		T velocity = Velocity;
		Current = SmoothDamp(Current, Target, ref velocity, smoothTime, maxSpeed, deltaTime);
		Velocity = velocity;
		return Current;
	}

	public abstract bool HasReached(T value);

	protected abstract T SmoothDamp(T current, T target, ref T velocity, float smoothTime, float maxSpeed, float deltaTime);
}
