using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// The game started as the README starts it, with the Steam stand-in as it starts: not running.
    /// A separate process, because the game keeps its sounds in static slots for one game a process.
    /// </summary>
    public class LaunchTests
    {
        [Fact]
        public async Task WithoutSteamTheGameSaysStartFromSteamAndExits()
        {
            string folder = Path.GetDirectoryName(typeof(Overdriven_Reloaded.Overdriven).Assembly.Location);
            var start = new ProcessStartInfo("dotnet", "Overdriven_Reloaded.dll")
            {
                WorkingDirectory = folder,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            start.Environment["XDG_DATA_HOME"] = GameHarness.DataFolder;
            using (Process game = Process.Start(start))
            {
                Task<string> output = game.StandardOutput.ReadToEndAsync();
                bool exited = game.WaitForExit(60000);
                if (!exited)
                {
                    game.Kill();
                }
                Assert.True(exited, "the game did not exit");
                Assert.Equal(0, game.ExitCode);
                Assert.Contains("SteamAPI.Init() failed!", await output);
            }
        }
    }
}
