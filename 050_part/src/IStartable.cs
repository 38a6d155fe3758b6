/// <summary>
/// Started once all four setup phases have finished for its batch.
/// </summary>
public interface IStartable {
    void Start();
}
