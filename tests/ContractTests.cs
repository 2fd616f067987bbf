/*
 * Checks the launcher's JSON wire format: requests must serialize to exact strings, and responses
 * and account state must deserialize into the expected records.
 */
using Xunit;
using static System.Text.Json.JsonSerializer;

namespace LanraVel;

public class ContractTests
{
  static readonly LauncherJson J = LauncherJson.Default;

  [Fact]
  public void WritesRequests()
  {
    // Exact strings fix both the camelCase names and the property order, so renaming or reordering
    // record fields breaks these.
    Assert.Equal("""{"code":"c","verifier":"v","deviceName":"d"}""", Serialize(new TokenRequest("c", "v", "d"), J.TokenRequest));
    Assert.Equal("""{"launcherToken":"t"}""", Serialize(new RefreshRequest("t"), J.RefreshRequest));
    Assert.Equal("""{"buildId":"b","deviceId":"d"}""", Serialize(new InstallReport("b", "d"), J.InstallReport));
  }

  [Fact]
  public void ReadsResponses()
  {
    // The capitalized key and quoted number mean reading must match names case-insensitively and
    // accept numbers written as strings.
    Assert.Equal(new TokenResponse("l", "d", 60), Deserialize("""{"LauncherToken":"l","downloadToken":"d","expiresIn":"60"}""", J.TokenResponse));
    Assert.Equal(new RefreshResponse("d", 30), Deserialize("""{"downloadToken":"d","expiresIn":30}""", J.RefreshResponse));
  }

  [Fact]
  public void ReadsAccountState()
  {
    // Beta's build is explicitly null while dev omits it; both must yield a null Build.
    var s = Deserialize("""{"user":{"displayName":"A","email":"e","status":"s","role":"r"},"channels":[{"name":"live","build":{"buildId":"b","sizeBytes":5}},{"name":"beta","build":null},{"name":"dev"}]}""", J.AccountState)!;
    Assert.Equal("A", s.User.DisplayName);
    Assert.Equal("b", s.Channels[0].Build?.BuildId);
    Assert.Null(s.Channels[1].Build);
    Assert.Null(s.Channels[2].Build);
  }
}
