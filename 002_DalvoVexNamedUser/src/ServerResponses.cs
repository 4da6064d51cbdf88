using Newtonsoft.Json;
using System.Collections.Generic;

namespace DalvoVex.NamedUser
{
#pragma warning disable CS1591

    public class BaseResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("error")]
        public ResponseError Error { get; set; }
    }

    public class ResponseError
   {
        [JsonProperty("errorType")]
        public string ErrorType { get; set; }

        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }
    }

    public class IsLicenseActivatedResponse : BaseResponse
    {
        /// <summary>
        /// Nullable so a reply without a result stays null instead of reading as false.
        /// </summary>
        [JsonProperty("result")]
        public bool? Result { get; set; }
    }

    public class CheckSessionResponse : BaseResponse
    {
        [JsonProperty("result")]
        public bool? Result { get; set; }
    }

    public class SessionSignInResponse : BaseResponse
    {
        /// <summary>
        /// Null when the reply carries no result, so check before reading its flag.
        /// </summary>
        [JsonProperty("result")]
        public SessionSignInResult Result { get; set; }
    }

    public class SessionSignInResult
    {
        [JsonProperty("removeOldProcessesIsRequired")]
        public bool RemoveOldProcessesIsRequired { get; set; }
    }

    public class SessionTimingResponse : BaseResponse
    {
        [JsonProperty("result")]
        public SessionTimingResult Result { get; set; }
    }

    public class SessionTimingResult
    {
        /// <summary>
        /// Both timings are in seconds, so a value of 90 means a minute and a half.
        /// </summary>
        [JsonProperty("sessionTimeoutInSeconds")]
        public int SessionTimeoutInSeconds { get; set; }

        [JsonProperty("heartbeatIntervalInSeconds")]
        public int HeartbeatIntervalInSeconds { get; set; }
    }

    /// <summary>
    /// Deserializes a list reply; Result can be null or empty when no licenses are returned.
    /// </summary>
    internal class LicensesResponse : BaseResponse
    {
        [JsonProperty("result")]
        public List<LicenseResult> Result { get; set; }
    }

    public class LicenseResult
    {
        [JsonProperty("activationKey")]
        public string ActivationKey { get; set; }

        [JsonProperty("serialNumber")]
        public string SerialNumber { get; set; }

        [JsonProperty("licenseIsActive")]
        public bool LicenseIsActive { get; set; }

        [JsonProperty("userLicenseIsActive")]
        public bool UserLicenseIsActive { get; set; }
    }

    public class CanFlushDevicesResponse : BaseResponse
    {
        [JsonProperty("result")]
        public bool? Result { get; set; }
    }

    public class DevicesFlushIntervalResponse : BaseResponse
    {
        /// <summary>
        /// Null when the server sends no interval, distinct from an interval of zero.
        /// </summary>
        [JsonProperty("result")]
        public int? Result { get; set; }
    }

    public class MaxNumberOfDevicesResponse : BaseResponse
    {
        /// <summary>
        /// Null means the server gave no limit, not a limit of zero devices.
        /// </summary>
        [JsonProperty("result")]
        public int? Result { get; set; }
    }

#pragma warning restore CS1591
}
