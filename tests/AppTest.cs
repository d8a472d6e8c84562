using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using ELRIZA.Server;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// A test of the app on the device stand-in, driven as a user does, against its own server replacement
    /// (stubs/Server/data.json, fresh for each test), on a wiped phone.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        /// <summary>
        /// The sample's phone, which the server registers by itself.
        /// </summary>
        public const string SamplePhone = "356938035643809";

        protected readonly S01Server Server;
        readonly List<string> requests = new List<string>();
        bool booted;

        protected AppTest()
        {
            Server = new S01Server(Path.Combine(AppContext.BaseDirectory, "data.json"));
            Server.Trace = line => { lock (requests) { requests.Add(line); } };
            Server.Start(0);
            BO_Outbox.Server = Server.Url;
            Wipe();
        }

        public void Dispose()
        {
            if (booted)
            {
                ShutDown();
            }
            Server.Stop();
        }

        /// <summary>
        /// Boots the app on a phone with that IMEI.
        /// </summary>
        protected void Boot(string phone)
        {
            Device.PhoneDeviceId = phone;
            booted = true;
            Device.Boot(typeof(MAIN_SCREEN).Assembly);
        }

        /// <summary>
        /// Boots the app on the sample phone, logs in with the PIN, waits until the user's inbox is drained and
        /// closes the pop-ups of the jobs and messages it brought.
        /// </summary>
        protected void LogIn(string pin)
        {
            Boot(SamplePhone);
            Assert.True(Device.WaitUntil(() => Device.Top is MAIN_SCREEN && Ui.TopDialog == null, 15), Ui.Screen());
            Pin(pin);
            Assert.True(Device.WaitUntil(() => !(Device.Top is MAIN_SCREEN), 15), Ui.Screen());
            Assert.True(Device.WaitUntil(() => Requested("GET M=getMessage -> {}"), 30), "the inbox was not drained");
            Device.Wait(1);
            Dismiss();
        }

        /// <summary>
        /// Types the PIN on the PIN screen's pad and taps Login.
        /// </summary>
        protected static void Pin(string pin)
        {
            foreach (char key in pin)
            {
                Ui.Tap(Ui.Find("btp" + key));
            }
            Ui.Tap(Ui.Find("btnlogin"));
        }

        /// <summary>
        /// True when the server answered such a request (the start of its trace line).
        /// </summary>
        protected bool Requested(string start)
        {
            lock (requests)
            {
                return requests.Exists(r => r.StartsWith(start, StringComparison.Ordinal));
            }
        }

        /// <summary>
        /// Waits until the condition holds, letting the app run; fails with the screen when it does not.
        /// </summary>
        protected static void Until(Func<bool> condition, double seconds = 15)
        {
            Assert.True(Device.WaitUntil(condition, seconds), Ui.Screen());
        }

        /// <summary>
        /// Presses the open dialog's button, once the dialog is up.
        /// </summary>
        protected static void Press(DialogButtonType which)
        {
            Until(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog));
            Ui.Press(which);
        }

        /// <summary>
        /// Continues past the pop-ups of the jobs and messages the sync brought.
        /// </summary>
        protected static void Dismiss()
        {
            Device.Pump();
            while (Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog))
            {
                Ui.Press(DialogButtonType.Positive);
            }
        }

        /// <summary>
        /// The open alert, once it is up, as text.
        /// </summary>
        protected static string Dialog()
        {
            Until(() => Ui.TopDialog is AlertDialog);
            return Ui.Describe(Ui.TopDialog);
        }

        /// <summary>
        /// Taps the row of the list that shows that text.
        /// </summary>
        protected static void Pick(string list, string text)
        {
            var view = (AdapterView)Ui.Find(list);
            Ui.Pick(view, Enumerable.Range(0, view.Count).First(i => Ui.RowText(Ui.Row(view, i)).Contains(text)));
        }

        protected static string Text(string id)
        {
            var view = Ui.Find(id) as TextView;
            return view == null ? null : view.Text;
        }

        class Table
        {
            public string name { get; set; }
        }

        /// <summary>
        /// Empties every table, as a fresh install's database is.
        /// </summary>
        protected static void Wipe()
        {
            foreach (var table in MyDataBase.GetList<Table>("SELECT name FROM sqlite_master WHERE type = 'table'"))
            {
                MyDataBase.ExecuteQuery("DELETE FROM \"" + table.name + "\"");
            }
            TestSetup.ForgetCurrent();
        }

        /// <summary>
        /// The test process outlives the app: the tracking service's sync loop is stopped (it ends after its
        /// 5 s pause) and may start again on the next boot, the app is killed and its data wiped.
        /// </summary>
        static void ShutDown()
        {
            var services = (IDictionary)typeof(Device).Assembly.GetType("DeviceStandIn.Runtime")
                .GetField("services", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (object service in services.Values)
            {
                var sync = service.GetType().GetField("Server", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(service) as ServerHelperBis;
                sync?.StopServer();
            }
            typeof(IxsaRia.IxsaRiaService).GetField("IsStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Device.Wait(6);
            Device.Kill();
            Device.Pump();
            Forget();
            Wipe();
        }

        /// <summary>
        /// A killed process takes its statics with it; the test process keeps them. So the screens, services
        /// and trip recorder of the app leave their handlers on static events, which would keep acting in the
        /// next test (a login answer opens a screen, a job change shows a dialog, a trip's end is queued by a
        /// timer of the old service): they are dropped, and the phone's last position goes too.
        /// </summary>
        static void Forget()
        {
            var assemblies = new[] { typeof(MAIN_SCREEN).Assembly, typeof(BO_Job).Assembly, typeof(Activity).Assembly };
            foreach (var field in assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsLiteral && !f.IsInitOnly))
            {
                var handlers = field.GetValue(null) as Delegate;
                if (handlers != null)
                {
                    field.SetValue(null, Delegate.Combine(handlers.GetInvocationList()
                        .Where(h => !(h.Target is Context) && !assemblies.Take(2).Contains(h.Method.DeclaringType.Assembly)).ToArray()));
                }
            }
            // The trip handlers subscribe once a process, with Util.TRIP as their mark.
            Util.TRIP = null;
            Device.LastLocation = null;
            ELRIZA.MVC.GpsHelper.CurLatitude = 0;
            ELRIZA.MVC.GpsHelper.CurLongitude = 0;
        }
    }
}
