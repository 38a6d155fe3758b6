/// <summary>
/// A handle to a running action of an element; it carries the value the action last produced.
/// </summary>
public class ActionHandle
{
	public ActionHandle DCLKFNHGLKB => this;

	public ActionHandle _ => this;

	public ActionHandle ICKCMLEKAMH => this;

	public float Value { get; set; }
}
