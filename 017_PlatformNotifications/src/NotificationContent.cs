/// <summary>
/// What a delivered notification carried; handed to the delivery callbacks.
/// </summary>
public class NotificationContent
{
}
