/*
 * Prepares and runs a copy of a program under Mono in its own folder. Install copies the .dll and
 * .exe files from the test's base folder into a new temporary folder. WriteConfig writes the
 * program's .config there, and Run starts the exe in that folder and returns its exit code and
 * output. Call them in that order with the folder Install returned; nothing here deletes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Backend.Tests.Support
{
    /// <summary>Starts a built program under Mono the way a user does, in a folder of its own with its own config file.</summary>
    public static class ProgramRunner
    {
        public class Result
        {
            public int ExitCode;
            public string Output;
        }

        /// <summary>Copies the program and the assemblies beside it into a new folder and returns the folder.</summary>
        public static string Install(string exeName)
        {
            // The "N" GUID format gives 32 hex digits without hyphens, so every install of
            // Tool.exe gets its own folder named "backend-Tool-" followed by those digits.
            var dir = Path.Combine(Path.GetTempPath(), "backend-" + Path.GetFileNameWithoutExtension(exeName) + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var from = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in Directory.GetFiles(from).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            return dir;
        }

        /// <summary>Writes the program's exe.config from appSettings pairs (key, value, key, value ...).</summary>
        public static void WriteConfig(string dir, string exeName, params string[] keyValues)
        {
            var settings = "";
            // Pairs are read two at a time, so a trailing key without a value is dropped; only
            // values are XML-escaped.
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
                settings += "    <add key=\"" + keyValues[i] + "\" value=\"" + System.Security.SecurityElement.Escape(keyValues[i + 1]) + "\" />\n";
            // The log4net section sets the root level to OFF, so log4net writes nothing.
            File.WriteAllText(Path.Combine(dir, exeName + ".config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <configSections>\n" +
                "    <section name=\"log4net\" type=\"log4net.Config.Log4NetConfigurationSectionHandler, log4net\" />\n" +
                "  </configSections>\n  <appSettings>\n" + settings + "  </appSettings>\n  <log4net><root><level value=\"OFF\" /></root></log4net>\n</configuration>\n");
        }

        public static Result Run(string dir, string exeName, string arguments = "", int timeoutMs = 120000)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exeName) + "\" " + arguments)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(info))
            {
                // Closing standard input lets any console read in the program see end of input
                // instead of waiting.
                process.StandardInput.Close();
                // Standard error is drained asynchronously while standard output is read, so
                // neither pipe fills and blocks the program.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    throw new TimeoutException(exeName + " did not end: " + output);
                }
                // Output is all of standard output followed by all of standard error, not
                // interleaved.
                return new Result { ExitCode = process.ExitCode, Output = output + error.Result };
            }
        }
    }
}
