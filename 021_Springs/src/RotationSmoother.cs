/*
 * Eases a rotation toward a target by damping the remaining angle with Unity's SmoothDamp, then
 * slerping the matching fraction of the way. SetTarget moves the goal and SnapTo jumps straight to
 * it with zero speed. Each Sample call advances one step and keeps the angular speed for the next
 * call.
 */
using UnityEngine;

public class RotationSmoother
{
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
		Target = target;
	}

	public void SnapTo(Quaternion target)
	{
		Target = target;
		SetCurrent(target, true);
	}

	public void SetCurrent(Quaternion current, bool resetVelocity = false)
	{
		Current = current;
		if (resetVelocity)
		{
			Speed = 0f;
		}
	}

	public Quaternion Sample(float smoothTime, float deltaTime)
	{
		return Sample(smoothTime, float.PositiveInfinity, deltaTime);
	}

	public Quaternion Sample(float smoothTime, float maxSpeed, float deltaTime)
	{
		// Once the rotation is within Epsilon degrees, it snaps to the target and clears leftover
		// speed, so SmoothDamp never divides by a near-zero angle.
		if (Quaternion.Angle(Current, Target) < Epsilon)
		{
			SnapTo(Target);
			return Current;
		}
		// The speed goes through a local because a property can't be passed by ref.
		float speed = Speed;
		Current = SmoothDamp(Current, Target, ref speed, smoothTime, maxSpeed, deltaTime);
		Speed = speed;
		return Current;
	}

	private static Quaternion SmoothDamp(Quaternion current, Quaternion target, ref float speed, float smoothTime, float maxSpeed, float deltaTime)
	{
		// The angle left is damped toward zero; the rotation moves the matching share of the way.
		float angle = Quaternion.Angle(current, target);
		float left = Mathf.SmoothDamp(angle, 0f, ref speed, smoothTime, maxSpeed, deltaTime);
		// Example: an angle of 10 with 6 left gives t = 0.4, so the rotation covers four of the
		// ten degrees this step.
		return Quaternion.Slerp(current, target, 1f - left / angle);
	}
}
