/*
 * Maps a JSON result array into a list of license entries, each with two key strings and two
 * activity flags.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DalvoVex.NamedUser;

public class LicenseResult
{
    [JsonProperty("activationKey")]
    public string ActivationKey { get; set; }
    [JsonProperty("serialNumber")]
    public string SerialNumber {  get; set; }
    [JsonProperty("licenseIsActive")]
    public bool LicenseIsActive { get; set; }
    [JsonProperty("userLicenseIsActive")]
    public bool UserLicenseIsActive { get; set; }
}
/// <summary>
/// Internal, unlike the other envelopes here, so only this assembly can deserialize into it.
/// </summary>
internal class LicensesResponse:BaseResponse
{
    [JsonProperty("result")]
    public List<LicenseResult>? Result { get; set; }
}
