/// <summary>
/// Told when a component value is set: previous is null when the component was just added.
/// </summary>
public delegate void Listener(Sender sender, EventKind kind, Observer previous, Observer current);
