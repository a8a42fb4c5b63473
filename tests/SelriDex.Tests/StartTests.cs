/*
 * Runs the built program twice: once with --selftest to its end, checking the summary and the
 * ffmpeg lines, and once as a service answering health and state on loopback.
 */
namespace SelriDex.Tests;

public class StartTests
{
    [Fact]
    public void SelfTestPassesEveryCheckWithTheStream()
    {
        using var s = new Service();
        var (code, output) = s.Run("--selftest");
        // The output is the failure message, so a non-zero exit shows the whole self-test log.
        Assert.True(code == 0, output);
        Assert.Contains("# camera stream through ffmpeg", output);
        Assert.Contains("  ok   no ffmpeg left running (0)", output);
        Assert.DoesNotContain("FAIL", output);
        Assert.Matches(@"\d+ passed, 0 failed", output);
    }

    [Fact]
    public async Task ServiceAnswersHealthAndStateToLoopback()
    {
        using var s = await new Service().Serve();
        var health = await s.Json("/api/health");
        Assert.Equal("selridex", (string?)health["app"]);
        var state = await s.Json("/api/state");
        Assert.True((bool?)state["connected"]);
        Assert.NotNull(state["tables"]);
        // Without the vendor's keys no licence is valid: the state says so.
        Assert.False((bool?)state["license"]!["works"]);
    }
}
