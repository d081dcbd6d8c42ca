using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Garage.Tests
{
    /// <summary>Plays the example host in a process of its own, as the scripts' static flags live as long as it.</summary>
    static class Host
    {
        /// <summary>The lines that each command printed, one list a command.</summary>
        public static List<string>[] Play(params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using Process process = Process.Start(start);
            process.BeginErrorReadLine();
            process.StandardInput.Write(string.Join("\n", commands) + "\n");
            process.StandardInput.Close();
            List<List<string>> printed = new List<List<string>>();
            foreach (string line in process.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("> "))
                {
                    printed.Add(new List<string>());
                }
                else
                {
                    printed[^1].Add(line);
                }
            }
            process.WaitForExit();
            return printed.ToArray();
        }

        public static string[] Level(int number)
        {
            return new[] { "pref level_number " + number, "load" };
        }

        /// <summary>A garage level after the instructions: the mechanic can move and pick tools.</summary>
        public static string[] Workshop(int number)
        {
            return Level(number).Concat(new[] { "press PlayUI.okbtn", "wait 0.1" }).ToArray();
        }

        /// <summary>Picks a tool; it is in the hand two seconds later.</summary>
        public static string[] Tool(int number)
        {
            return new[] { "press PlayUI.ToolSelection " + number, "wait 2.1" };
        }

        /// <summary>Holds the push button until a 20 bar is full, then lets go.</summary>
        public static readonly string[] Hold = { "press PlayUI.OnPushDown", "wait 7", "press PlayUI.OnPushUp" };
    }
}
