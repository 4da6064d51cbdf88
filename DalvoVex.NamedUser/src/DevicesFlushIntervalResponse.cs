/*
 * Shared envelope extended with a nullable integer result read from JSON.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class DevicesFlushIntervalResponse: BaseResponse
{
    [JsonProperty("result")]
    public int? Result { get; set; }
}
