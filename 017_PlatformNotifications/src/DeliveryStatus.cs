/// <summary>
/// Three delivery states; Undetermined is the enum's default value.
/// </summary>
public enum DeliveryStatus
{
	Undetermined,
	Authorized,
	Denied
}
