/// <summary>
/// A component that readies its object before an imposter of it is rendered.
/// </summary>
public interface IImposterPreparer
{
	void PrepareImposter(ImposterContext context);
}
