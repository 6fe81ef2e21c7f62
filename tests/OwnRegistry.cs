using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("SparkLiner.Tests.OwnRegistry", "Tests")]

namespace SparkLiner.Tests
{
    /// <summary>
    /// Runs the tests on a registry of their own, made anew for each run in the test output
    /// folder, so that the user's registry (Mono keeps the current user's in ~/.mono/registry and
    /// the classes root in its machine store) holds after the tests what it held before: Mono's
    /// registry is pointed at that folder before any test opens a key.
    /// </summary>
    public class OwnRegistry : XunitTestFramework
    {
        public OwnRegistry(IMessageSink messageSink) : base(messageSink)
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
            if (Directory.Exists(root))
                Directory.Delete(root, true);
            Type keyHandler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler", true);
            keyHandler.GetField("user_store", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(root, "user"));
            keyHandler.GetField("machine_store", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(root, "machine"));
        }
    }
}
