/// <summary>
/// Enumerates three authentication mode choices, distinguished here only by name.
/// </summary>
public enum AuthModeOption
{
    Auth,

    AuthOnce,

    AuthOnceWss
}
