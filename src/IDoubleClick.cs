/// <summary>
/// Receives a double click that PointClick hands on.
/// </summary>
public interface IDoubleClick
{
    void OnDoubleClick();
}
