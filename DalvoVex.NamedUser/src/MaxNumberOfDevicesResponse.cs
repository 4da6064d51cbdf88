/*
 * Shared envelope with a nullable integer result, null if JSON omits it.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class MaxNumberOfDevicesResponse: BaseResponse
{
    [JsonProperty("result")]
    public int? Result { get; set; }
}
