/*
 * Checks that Newtonsoft.Json reads reply JSON into the response types: a success reply fills
 * Result and leaves Error null, and a failure reply fills Error and leaves Result null.
 */
using Newtonsoft.Json;
using Xunit;

namespace DalvoVex.NamedUser.Tests;

public class ResponseTests
{
    [Fact]
    public void SuccessReplyIsReadWithItsResult()
    {
        var reply = JsonConvert.DeserializeObject<SessionTimingResponse>(
            "{\"success\":true,\"result\":{\"sessionTimeoutInSeconds\":90,\"heartbeatIntervalInSeconds\":30}}");

        Assert.True(reply.Success);
        Assert.Null(reply.Error);
        // The reply's camelCase keys reach these PascalCase properties because Newtonsoft matches
        // names case-insensitively by default.
        Assert.Equal(90, reply.Result.SessionTimeoutInSeconds);
        Assert.Equal(30, reply.Result.HeartbeatIntervalInSeconds);
    }

    [Fact]
    public void FailureReplyIsReadWithItsErrorAndNoResult()
    {
        var reply = JsonConvert.DeserializeObject<IsLicenseActivatedResponse>(
            "{\"success\":false,\"error\":{\"errorType\":\"LicenseError\",\"code\":404,\"message\":\"no such license\"}}");

        Assert.False(reply.Success);
        Assert.Null(reply.Result);
        Assert.Equal("LicenseError", reply.Error.ErrorType);
        Assert.Equal(404, reply.Error.Code);
        Assert.Equal("no such license", reply.Error.Message);
    }
}
