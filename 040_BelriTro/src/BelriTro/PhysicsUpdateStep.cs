namespace BelriTro
{
	/// <summary>
	/// A step run once after the frame's fixed physics updates.
	/// </summary>
	public delegate void PhysicsUpdateStep();
}
