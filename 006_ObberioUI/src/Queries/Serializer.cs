using System.Text.Json;

namespace Obberio.UI.Queries;

/// <summary>
/// Holds the JSON options shared by the queries and commands that pass them: the backend's
/// camel-case property names match the models' names regardless of case.
/// </summary>
public static class Serializer
{
    public static readonly JsonSerializerOptions Settings = new(JsonSerializerDefaults.Web);
}
