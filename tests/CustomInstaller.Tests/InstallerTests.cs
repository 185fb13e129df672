/*
 * Checks three installer pieces: the build-time constants, CmdUtils parsing run in a child process
 * through the test Program, and Logger appending to its temp-folder file.
 */
using CustomInstaller.Util;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using Xunit;

namespace CustomInstaller.Tests
{
    public class InstallerTests
    {
        [Fact]
        public void GloablConstReadsBuildTimeSettings()
        {
            // The ProjectReference builds the app with G_CHANNEL and G_PKG_URL only.
            Assert.Equal("test-channel", GloablConst.CHANNEL);
            Assert.Equal("http://localhost/pkg.zip", GloablConst.PKG_URL);
            Assert.Equal("", GloablConst.ProductId);
        }

        [Fact]
        public void CmdUtilsParsesKeyValuesAndFlags()
        {
            // Running the test assembly under dotnet gives CmdUtils a real command line holding
            // exactly these arguments.
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(typeof(Program).Assembly.Location);
            // The expected "b=c" shows only the first '=' splits key from value.
            start.ArgumentList.Add("a=b=c");
            start.ArgumentList.Add("flag");
            // Spaces around key and value are expected to be trimmed.
            start.ArgumentList.Add(" k = v ");
            using var process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            var parsed = JsonSerializer.Deserialize<Dictionary<string, string>>(output);
            Assert.Equal(3, parsed.Count);
            Assert.Equal("b=c", parsed["a"]);
            Assert.Null(parsed["flag"]);
            Assert.Equal("v", parsed["k"]);
        }

        [Fact]
        public void LoggerAppendsInfoLine()
        {
            // The new Guid keeps a line from an earlier run from passing, and the Chinese text
            // checks that the UTF-8 round trip works.
            string message = "初始化组件 " + System.Guid.NewGuid();
            Logger.Logger.Info(message);
            Assert.Contains(File.ReadAllLines(Path.Combine(Path.GetTempPath(), "CustomInstaller.log")), line => line.Contains("INFO " + message));
        }
    }
}
