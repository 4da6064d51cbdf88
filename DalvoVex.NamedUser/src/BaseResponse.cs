/*
 * Common JSON envelope holding a success flag and optional error.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class BaseResponse
{
    [JsonProperty("success")]
    public bool Success { get; set; }

    [JsonProperty("error")]
    public ResponseError? Error { get; set; }
}
