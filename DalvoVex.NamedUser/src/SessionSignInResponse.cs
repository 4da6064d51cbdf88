/*
 * Envelope whose optional result holds one flag read from removeOldProcessesIsRequired in the
 * JSON.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;
public class SessionSignInResponse : BaseResponse
{
    [JsonProperty("result")]
    public SessionSignInResult? Result { get; set; }
}

public class SessionSignInResult
{
    [JsonProperty("removeOldProcessesIsRequired")]
    public bool RemoveOldProcessesIsRequired { get; set; }
}
