using CustomInstaller.Util;
using System;
using System.Text.Json;

namespace CustomInstaller.Tests
{
    public class Program
    {
        /// <summary>
        /// Prints what CmdUtils parses from this process's own command line, as JSON.
        /// </summary>
        public static void Main()
        {
            Console.WriteLine(JsonSerializer.Serialize(CmdUtils.ParseCommandLineArguments()));
        }
    }
}
