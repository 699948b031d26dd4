/// <summary>
/// Contract for writing this instance's data into a caller-supplied target object of any type.
/// </summary>
public interface ICopyable
{
    void CopyTo(object _obj);
}
