namespace GUTSP.Data.Conv
{
	/// <summary>
	/// Base of the server's parameter objects (NorveDex); T is the object's own type.
	/// </summary>
	public abstract class ParameterObject<T>
	{
	}
}
