/// <summary>
/// Read-only contract exposing three identifier strings and a gender string.
/// </summary>
public interface IOptions{
    string Fbid { get; }
    string Gcid { get; }
    string Gpid { get; }
    string Gender { get; }
}
