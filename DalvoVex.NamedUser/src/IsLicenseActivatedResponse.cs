/*
 * Shared envelope with a nullable boolean read from the result key.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class IsLicenseActivatedResponse: BaseResponse
{
    [JsonProperty("result")]
    public bool? Result { get; set; }
}
