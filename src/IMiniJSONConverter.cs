/// <summary>
/// Two-way conversion contract between objects and their JSON forms, both typed only as object.
/// </summary>
public interface IMiniJSONConverter
{
    object ConvertTo(object obj);
    object ConvertFrom(object json);
}
