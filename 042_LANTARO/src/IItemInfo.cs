/// <summary>
/// Read-only item description made of title, description, icon name and key strings.
/// </summary>
public interface IItemInfo : IViewComponent, IEntityState
{
	string Title6 { get; }

	string Description { get; }

	string IconName { get; }

	string Key { get; }
}
