using UnityEngine;

/// <summary>
/// Eases a rotation toward Target, keeping a single scalar Speed instead of a per-axis velocity.
/// </summary>
public class RotationSmoother
{
	/// <summary>
	/// Tolerance for treating the rotation as arrived.
	/// </summary>
	public const float Epsilon = 0.0001f;

	public Quaternion Current
	{
		get;
		private set;
	}

	public Quaternion Target
	{
		get;
		private set;
	}

	public float Speed
	{
		get;
		private set;
	}

	public void SetTarget(Quaternion target)
	{
	}

	public void SnapTo(Quaternion target)
	{
	}

	public void SetCurrent(Quaternion current, bool resetVelocity = false)
	{
	}

	public Quaternion Sample(float smoothTime, float deltaTime)
	{
		return default(Quaternion);
	}

	public Quaternion Sample(float smoothTime, float maxSpeed, float deltaTime)
	{
		return default(Quaternion);
	}

	/// <summary>
	/// Speed is passed by ref so the scalar rate persists between frames.
	/// </summary>
	private static Quaternion SmoothDamp(Quaternion current, Quaternion target, ref float speed, float smoothTime, float maxSpeed, float deltaTime)
	{
		return default(Quaternion);
	}
}
