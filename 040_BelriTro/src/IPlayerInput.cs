/// <summary>
/// Input contract covering use, press, release and held state, plus start and stop.
/// </summary>
public interface IPlayerInput
{
	event RigidbodyEventHandler Interacted;

	void BeginUse();

	bool IsPressed();

	void Release();

	void ClearHeldState();

	void Start();

	void Stop();

	void SetHeld(bool held);
}
