// The start (dotnet run --project stubs/Device): starts the server stand-in on 127.0.0.1 and
// routes the app's hosts to it (stubs/hosts.json), boots the app on the headless device as
// Android would (Application.OnCreate, then the launcher activity), prints the screen and reads
// the user's touches as commands, one a line, printing the screen after each.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.Headless;
using Stubs.Server;

namespace Stubs.Device
{
    public static class Program
    {
        const string Help =
@"commands:
  tap <id|text>          tap a view (by id name, e.g. bLogin, by its text, or by its
                         class for views without an id, e.g. ListView); on a settings
                         screen, a preference by key or title
  type <id> <text>       type into a text field (by id name, or by its hint, in quotes
                         when it has spaces: type ""First name"" Ann; replaces its
                         text); into a menu item's search field (by its title, e.g.
                         search), type and submit; on a seek bar (e.g. SeekBar), drag it
                         to that position
  item <id> <row>        tap a row of a list or spinner
  long <id> <row>        long-press a row of a list
  menu [<item>]          show the options menu, or pick an item (by title or id)
  tab <n>                pick action bar tab n (from 0)
  dialog <button>        press a button of the open dialog (positive, negative, neutral,
                         its text, a list item's number)
  back                   press Back
  share <file>           another app hands the app a file
  notification <text>    tap a notification's action (by its title) or the notification
  launch                 tap the app's icon (starts it again once it has closed)
  network on|off         turn the device's network on or off (while off, the app's
                         requests fail to connect)
  wait <ms>              let time pass
  screen                 print the screen again
  quit                   end";

        public static int Main(string[] args)
        {
            // ALVONIX_SERVER_DIR keeps the server's accounts and projects between runs; a device
            // folder kept between runs (ALVONIX_DEVICE_DIR) keeps them beside it by default, so a
            // restart signs the stored user in again.
            var serverDir = System.Environment.GetEnvironmentVariable("ALVONIX_SERVER_DIR");
            var kept = System.Environment.GetEnvironmentVariable("ALVONIX_DEVICE_DIR");
            if (string.IsNullOrEmpty(serverDir) && !string.IsNullOrEmpty(kept))
                serverDir = Path.Combine(kept, "server");
            var server = Stubs.Server.Server.Start(0, string.IsNullOrEmpty(serverDir) ? null : serverDir);
            HostMap.Apply(server.BaseUrl);
            Console.WriteLine("server stand-in on " + server.BaseUrl + (string.IsNullOrEmpty(serverDir) ? " (set ALVONIX_SERVER_DIR to keep its data between runs)" : ", data in " + serverDir));
            try
            {
                var app = Assembly.Load("Alvonix.Droid");
                Console.WriteLine("device folder " + Android.Headless.Device.Root + " (set ALVONIX_DEVICE_DIR to keep one between runs)");
                Android.Headless.Device.Boot(app);
                Android.Headless.Device.Settle();
                Console.Write(Android.Headless.Device.Screen());
                Run(Console.In, Console.IsInputRedirected);
            }
            finally
            {
                server.Dispose();
            }
            return 0;
        }

        static void Run(TextReader input, bool echo)
        {
            while (true)
            {
                if (!echo)
                    Console.Write("> ");
                var line = input.ReadLine();
                if (line == null)
                    return;
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                    continue;
                if (echo)
                    Console.WriteLine("> " + line);
                var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                var command = parts[0].ToLowerInvariant();
                if (command == "quit" || command == "exit")
                    return;
                try
                {
                    if (Execute(command, parts, line))
                        Console.Write(Android.Headless.Device.Screen());
                }
                catch (Exception e)
                {
                    while ((e is AggregateException || e is TargetInvocationException) && e.InnerException != null)
                        e = e.InnerException;
                    Console.WriteLine("! " + e.Message);
                }
            }
        }

        /// <summary>Runs one command; true when the screen is to be printed after it.</summary>
        static bool Execute(string command, string[] parts, string line)
        {
            string Arg(int i)
            {
                if (parts.Length <= i)
                    throw new ArgumentException("usage: see help");
                return parts[i];
            }
            // The rest of the line after the command (for texts and titles with spaces).
            string Rest()
            {
                var rest = line.Substring(parts[0].Length).Trim();
                if (rest.Length == 0)
                    throw new ArgumentException("usage: see help");
                return rest;
            }

            switch (command)
            {
                case "tap": Android.Headless.Device.Tap(Rest()); return true;
                case "type":
                    // A hint with spaces is given in quotes: type "First name" Ann
                    var quoted = Regex.Match(Rest(), "^\"([^\"]+)\"\\s*(.*)$");
                    if (quoted.Success)
                        Android.Headless.Device.Type(quoted.Groups[1].Value, quoted.Groups[2].Value);
                    else
                        Android.Headless.Device.Type(Arg(1), parts.Length > 2 ? parts[2] : "");
                    return true;
                case "item": Android.Headless.Device.Item(Arg(1), int.Parse(Arg(2))); return true;
                case "long": Android.Headless.Device.LongItem(Arg(1), int.Parse(Arg(2))); return true;
                case "menu":
                    if (parts.Length == 1)
                    {
                        var items = Android.Headless.Device.MenuItems();
                        Console.WriteLine(items.Count == 0 ? "(no menu)" : string.Join("\n", items.Select(i => "  " + i.TitleFormatted + " (" + i.ItemId + ")" + (i.HasSubMenu ? " >" : ""))));
                        return false;
                    }
                    Android.Headless.Device.PickMenu(Rest());
                    return true;
                case "tab": Android.Headless.Device.Tab(int.Parse(Arg(1))); return true;
                case "dialog": Android.Headless.Device.PressDialog(Rest()); return true;
                case "back": Android.Headless.Device.Back(); return true;
                case "share": Android.Headless.Device.Share(Rest()); return true;
                case "notification": Android.Headless.Device.PressNotification(Rest()); return true;
                case "launch": Android.Headless.Device.Launch(); Android.Headless.Device.Settle(); return true;
                case "network":
                    var on = Arg(1).ToLowerInvariant();
                    if (on != "on" && on != "off")
                        throw new ArgumentException("network on|off");
                    Android.Headless.Device.Network(on == "on");
                    return true;
                case "wait": Android.Headless.Device.Wait(int.Parse(Arg(1))); return true;
                case "screen": return true;
                case "help":
                    Console.WriteLine(Help);
                    return false;
                default:
                    Console.WriteLine("! unknown command \"" + command + "\" (help lists them)");
                    return false;
            }
        }
    }
}
