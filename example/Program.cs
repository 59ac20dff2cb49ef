/*
 * Reads the settings file named by the first argument into GuestScreenConfig with Newtonsoft.Json,
 * prints both session expiry values and writes the loaded config back to standard output as
 * indented JSON.
 */
namespace Plugin.App.Models.Example
{
    using System;
    using System.IO;
    using Newtonsoft.Json;
    using Plugin.App.Models.Config;

    /// <summary>
    /// Reads a settings file into GuestScreenConfig, prints the session times and writes the
    /// config back out.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <guestscreen.json>");
                // Exit code 2 tells the caller that no file path was given, as distinct from 0 on
                // success.
                return 2;
            }

            var config = JsonConvert.DeserializeObject<GuestScreenConfig>(File.ReadAllText(args[0]));
            Console.WriteLine($"SessionExpirationTimeMinutes: {config.AppSettings.SessionExpirationTimeMinutes}");
            // This value is worked out by AppSettings and not read from the file: with the default
            // of 400 minutes it is 460.
            Console.WriteLine($"SessionExpirationTimeForPluginMinutes: {config.AppSettings.SessionExpirationTimeForPluginMinutes}");
            Console.WriteLine(JsonConvert.SerializeObject(config, Formatting.Indented));
            return 0;
        }
    }
}
