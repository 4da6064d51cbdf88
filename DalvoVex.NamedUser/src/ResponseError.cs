/*
 * Error payload inside the JSON envelope: a type name, a numeric code, a message and any extra
 * data object.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;

public class ResponseError
{
    [JsonProperty("errorType")]
    public string ErrorType { get; set; }

    [JsonProperty("code")]
    public int Code { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("data")]
    public object? Data { get; set; }
}
