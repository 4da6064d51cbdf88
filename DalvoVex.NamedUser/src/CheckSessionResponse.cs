/*
 * Shared envelope plus a nullable boolean result, left null when the JSON omits it.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class CheckSessionResponse: BaseResponse
{
    [JsonProperty("result")]
    public bool? Result { get; set; }
}
