/*
 * Adds a nullable boolean result to the shared JSON response envelope.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class CanFlushDevicesResponse: BaseResponse
{
    [JsonProperty("result")]
    public bool? Result { get; set; }
}
