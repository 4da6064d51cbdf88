/*
 * Envelope whose optional result carries two integer durations, the session timeout and the
 * heartbeat interval, both in seconds as the JSON keys state.
 */
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;

public class SessionTimingResponse : BaseResponse
{
    [JsonProperty("result")]
    public SessionTimingResult? Result { get; set; }
}

public class SessionTimingResult
{
    [JsonProperty("sessionTimeoutInSeconds")]
    public int SessionTimeoutInSeconds { get; set; }

    [JsonProperty("heartbeatIntervalInSeconds")]
    public int HeartbeatIntervalInSeconds { get; set; }
}
