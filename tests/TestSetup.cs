using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELRIZA.Tests
{
    /// <summary>
    /// The app keeps one database per process in $HOME; the tests get a fresh folder before anything opens it.
    /// </summary>
    static class TestSetup
    {
        public static string Home;

        [ModuleInitializer]
        internal static void Init()
        {
            Home = Path.Combine(Path.GetTempPath(), "elriza-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            // SpecialFolder.Personal is $HOME/Documents on Linux, and "" (the working folder) while it is missing.
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
        }

        /// <summary>
        /// Forgets the cached current user and device, as a fresh start of the app would.
        /// </summary>
        public static void ForgetCurrent()
        {
            foreach (var type in new[] { typeof(ELRIZA.MVC.BO.BO_User), typeof(ELRIZA.MVC.BO.BO_Device) })
            {
                type.GetField("me", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            }
        }
    }
}
