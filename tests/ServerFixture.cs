using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ELRIZA.MVC.BO;
using ELRIZA.Server;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// The server replacement with stubs/Server/data.json, in this process on a free local port; the
    /// data layer's server setting points at it.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly S01Server Server;

        public ServerFixture()
        {
            Server = new S01Server(Path.Combine(AppContext.BaseDirectory, "data.json"));
            Server.Start(0);
            BO_Outbox.Server = Server.Url;
        }

        public void Dispose()
        {
            Server.Stop();
        }

        public static readonly Android.Content.Context Context = new Android.Content.ContextWrapper();

        public static T Wait<T>(TaskCompletionSource<T> answer)
        {
            Assert.True(answer.Task.Wait(15000), "no answer within 15 s");
            return answer.Task.Result;
        }

        public static void Until(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(done(), "not done within " + seconds + " s");
        }

        /// <summary>
        /// Registration as the company screen does it: the id typed or read from the hardware.
        /// </summary>
        public static bool Register(string id)
        {
            TestSetup.ForgetCurrent();
            var answer = new TaskCompletionSource<bool>();
            BO_Device.VerifyDeviceIDResponse handler = ok => answer.TrySetResult(ok);
            BO_Device.OnVerifyDeviceIDResponse += handler;
            try
            {
                BO_Device.VerifyDeviceID(id, Context);
                return Wait(answer);
            }
            finally
            {
                BO_Device.OnVerifyDeviceIDResponse -= handler;
            }
        }

        /// <summary>
        /// Login by PIN as the PIN screen does it.
        /// </summary>
        public static bool Login(string code)
        {
            var answer = new TaskCompletionSource<bool>();
            BO_User.VerifyUserResponse handler = ok => answer.TrySetResult(ok);
            BO_User.OnVerifyUserResponse += handler;
            try
            {
                BO_User.VerifyUser(code, Context);
                return Wait(answer);
            }
            finally
            {
                BO_User.OnVerifyUserResponse -= handler;
            }
        }
    }
}
