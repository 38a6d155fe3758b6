/// <summary>
/// A request made to the platform's notification service; resolves when the platform has done it.
/// </summary>
public class NotificationRequest : Promise
{
}
