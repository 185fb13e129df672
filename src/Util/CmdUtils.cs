/*
 * Turns the process command line, minus the executable path, into a dictionary of key=value pairs.
 */
namespace CustomInstaller.Util
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CmdUtils
    {
        public static Dictionary<string, string> ParseCommandLineArguments()
        {
            // 获取命令行参数（不包括可执行文件路径）
            string[] args = Environment.GetCommandLineArgs();
            string[] cmdArgs = args.Skip(1).ToArray(); // 跳过第一个元素（可执行文件路径）

            var parameters = new Dictionary<string, string>();

            foreach (string arg in cmdArgs)
            {
                // 分割参数键值对
                string[] parts = arg.Split(new[] { '=' }, 2); // 最多分割成两部分

                // Splitting stops at the first '=': "a=1" gives a→"1", "c=x=y" gives c→"x=y", "b="
                // gives b→"", and "=v" gives the empty key→"v".
                if (parts.Length == 2)
                {
                    string key = parts[0].Trim();
                    string value = parts[1].Trim();
                    // When a key repeats, for example "x=1 x=2", the last value wins; keys are
                    // case-sensitive.
                    parameters[key] = value;
                }
                else
                {
                    // An argument with no '=' maps to null, and a later bare "x" replaces an
                    // earlier value of x.
                    string key = arg.Trim();
                    parameters[key] = null;
                }
            }
            return parameters;
        }
    }
}
