// The start (stand-in of a phone with the app installed): boots the app's MainLauncher activity on the device
// stand-in and reads the device's commands from standard input (DESIGN.md "The start"), printing after each one
// what the user would see: the screen when it changed, and the log lines (toasts, notifications, other apps).
// dotnet Device.dll [--manufacturer M] [--model M] [--device-id IMEI] [--data DIR] [--verbose]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using DeviceStandIn;

namespace ELRIZA.Start
{
    public static class Program
    {
        static readonly TextWriter Out = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
        static string lastScreen;
        static bool verbose;
        static readonly List<string> log = new List<string>();

        public static int Main(string[] args)
        {
            // A new phone: an IMEI the server does not know yet, so the app asks for the company code.
            Device.PhoneDeviceId = "35" + new Random().NextInt64(1000000000000, 9999999999999).ToString(CultureInfo.InvariantCulture);
            string data = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--manufacturer": Device.Manufacturer = value; i++; break;
                    case "--model": Device.Model = value; i++; break;
                    case "--device-id": Device.PhoneDeviceId = value; i++; break;
                    case "--data": data = value; i++; break;
                    case "--verbose": verbose = true; break;
                    default:
                        Console.Error.WriteLine("usage: Device [--manufacturer M] [--model M] [--device-id IMEI] [--data DIR] [--verbose]");
                        return 2;
                }
            }
            // What the app itself writes to the console goes to the device log, as Android's logcat.
            Console.SetOut(new AppConsole());
            // The data folder is the app's HOME; the database lies in HOME/Documents (SpecialFolder.Personal),
            // which must exist before anything opens it.
            data = Path.GetFullPath(data ?? Path.Combine(Path.GetTempPath(), "elriza-device-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(data, "Documents"));
            Environment.SetEnvironmentVariable("HOME", data);
            Device.DataFolder = data;
            Out.WriteLine("device " + Device.Manufacturer + " " + Device.Model + ", IMEI " + Device.PhoneDeviceId + ", data " + data
                + ", server " + (Environment.GetEnvironmentVariable("SERVER_URL") ?? "(SERVER_URL not set)"));

            Act(() => Device.Boot(typeof(MAIN_SCREEN).Assembly));
            string line;
            while (Prompt() && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                if (Console.IsInputRedirected)
                {
                    Out.WriteLine("> " + line);
                }
                if (line == "quit")
                {
                    break;
                }
                Act(() => Command(line));
            }
            // The app's background threads (sync, clock) end with the device.
            Environment.Exit(0);
            return 0;
        }

        static bool Prompt()
        {
            if (!Console.IsInputRedirected)
            {
                Out.Write("> ");
            }
            return true;
        }

        /// <summary>
        /// Runs what the user does, lets the app answer (a progress dialog up to 10 s), then prints what changed.
        /// </summary>
        static void Act(Action action)
        {
            try
            {
                action();
                Device.Wait(0.3);
                Device.WaitUntil(() => !(Ui.TopDialog is ProgressDialog), 10);
            }
            catch (Exception e)
            {
                Out.WriteLine("! " + e.GetType().Name + ": " + e.Message);
                if (verbose)
                {
                    Out.WriteLine(e.StackTrace);
                }
            }
            foreach (string entry in Device.TakeLog())
            {
                log.Add(entry);
                Out.WriteLine("log: " + entry);
            }
            // A new activity is shown whole; on the same one, the lines that went (-) and came (+).
            string screen = Screen();
            if (lastScreen == null || screen.Split('\n')[0] != lastScreen.Split('\n')[0])
            {
                Out.Write(screen);
            }
            else if (screen != lastScreen)
            {
                Out.Write(Changes(lastScreen, screen));
            }
            lastScreen = screen;
        }

        static string Changes(string before, string after)
        {
            var old = new List<string>(before.TrimEnd('\n').Split('\n'));
            var now = new List<string>(after.TrimEnd('\n').Split('\n'));
            var text = new System.Text.StringBuilder();
            var rest = new List<string>(now);
            foreach (string line in old)
            {
                if (!rest.Remove(line))
                {
                    text.Append("- " + line + "\n");
                }
            }
            rest = new List<string>(old);
            foreach (string line in now)
            {
                if (!rest.Remove(line))
                {
                    text.Append("+ " + line + "\n");
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The screen as Ui.Screen describes it, less the empty containers that show nothing.
        /// </summary>
        static string Screen()
        {
            if (Device.Top == null)
            {
                return "(app closed)\n";
            }
            var empty = new HashSet<string>();
            foreach (View root in Device.ScreenViews)
            {
                Empty(root, empty);
            }
            var lines = new List<string>();
            foreach (string line in Ui.Screen().Split('\n'))
            {
                if (line != "" && !empty.Contains(line.Trim()))
                {
                    lines.Add(line);
                }
            }
            return string.Join("\n", lines) + "\n";
        }

        static readonly Dictionary<int, string> IdNames = new Dictionary<int, string>();

        static Program()
        {
            foreach (var field in typeof(Resource.Id).GetFields())
            {
                IdNames[(int)field.GetValue(null)] = field.Name;
            }
        }

        static void Empty(View v, HashSet<string> empty)
        {
            var group = v as ViewGroup;
            if (group == null || v is AdapterView || v.Visibility == ViewStates.Gone)
            {
                return;
            }
            bool shows = false;
            for (int i = 0; i < group.ChildCount; i++)
            {
                shows |= group.GetChildAt(i).Visibility != ViewStates.Gone;
                Empty(group.GetChildAt(i), empty);
            }
            string id;
            if (!shows && IdNames.TryGetValue(v.Id, out id))
            {
                empty.Add(v.GetType().Name + " " + id);
            }
        }

        static void Command(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string arg = words.Length > 1 ? words[1] : null;
            switch (words[0])
            {
                case "screen":
                    lastScreen = null;
                    break;
                case "tap":
                    Ui.Tap(View(arg));
                    break;
                case "type":
                    Ui.Type(View(arg), words.Length > 2 ? words[2] : "");
                    break;
                case "item":
                    var list = View(arg) as AdapterView;
                    if (list == null)
                    {
                        throw new InvalidOperationException(arg + " is not a list or spinner");
                    }
                    Ui.Pick(list, int.Parse(words[2]));
                    break;
                case "dialog":
                    int which;
                    if (int.TryParse(arg, out which))
                    {
                        Ui.PickItem(which);
                    }
                    else
                    {
                        Ui.Press((DialogButtonType)Enum.Parse(typeof(DialogButtonType), arg, true));
                    }
                    break;
                case "date":
                    string[] ymd = arg.Split('-');
                    Ui.SetDate(int.Parse(ymd[0]), int.Parse(ymd[1]), int.Parse(ymd[2]));
                    break;
                case "time":
                    string[] hm = arg.Split(':');
                    Ui.SetTime(int.Parse(hm[0]), int.Parse(hm[1]));
                    break;
                case "back":
                    Device.Back();
                    break;
                case "rotate":
                    Device.Rotate();
                    break;
                case "key":
                    Device.Key((Keycode)Enum.Parse(typeof(Keycode), arg, true));
                    break;
                case "sign":
                    View pad = Ui.Pad();
                    if (pad == null)
                    {
                        throw new InvalidOperationException("no signature pad on the screen");
                    }
                    Ui.Stroke(pad);
                    break;
                case "scan":
                    if (!Device.Scan(arg))
                    {
                        Out.WriteLine("(no scanner is open)");
                    }
                    break;
                case "gps":
                    Device.Gps(double.Parse(arg, CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture));
                    break;
                case "battery":
                    Device.Battery(int.Parse(arg));
                    break;
                case "boot":
                    Device.BootCompleted();
                    break;
                case "wait":
                    Device.Wait(double.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "log":
                    foreach (string entry in log)
                    {
                        Out.WriteLine("log: " + entry);
                    }
                    break;
                default:
                    Out.WriteLine("commands: screen, tap ID, type ID TEXT, item ID N, dialog positive|negative|neutral|N, date Y-M-D, time H:M,"
                        + " back, rotate, key NAME, sign, scan CODE, gps LAT LON, battery N, boot, wait SECONDS, log, quit");
                    break;
            }
        }

        static View View(string id)
        {
            View v = id == null ? null : Ui.Find(id);
            if (v == null)
            {
                throw new InvalidOperationException("no view " + id + " on the screen");
            }
            return v;
        }
    }

    /// <summary>
    /// The app's console (Android's logcat): each line goes to the device log.
    /// </summary>
    class AppConsole : TextWriter
    {
        readonly System.Text.StringBuilder line = new System.Text.StringBuilder();

        public override System.Text.Encoding Encoding { get { return System.Text.Encoding.UTF8; } }

        public override void Write(char c)
        {
            lock (line)
            {
                if (c == '\n')
                {
                    Device.Log("app: " + line);
                    line.Clear();
                }
                else if (c != '\r')
                {
                    line.Append(c);
                }
            }
        }
    }
}
