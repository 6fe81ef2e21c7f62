/*
 * Drives the add-in installer, the registration entry point and the COM register functions against
 * the current-user and classes-root registry, then checks the values they leave. Office rebuilds
 * the Excel options key with given OPEN values before a test, and deletes the Office tree again in
 * finally blocks, so each test starts from known entries. Open reads the entries back, sorted by
 * name, as "name=value" strings. The registry is redirected into the test output folder before any
 * test runs, so these writes and deletions land there.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ExcelHost;
using Microsoft.Win32;
using SparkLiner.Setup;
using SparkLinerCustomAction;
using Xunit;

namespace SparkLiner.Tests
{
    public class SetupTests
    {
        const string Options = @"Software\Microsoft\Office\12.0\Excel\Options";

        static void Office(params string[] openValues)
        {
            // Deleting with throwOnMissingSubKey false makes the reset work whether or not the
            // tree exists. With no values given, the tree stays deleted.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Office", false);
            if (openValues.Length == 0)
                return;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Options);
            for (int i = 0; i != openValues.Length; i++)
                key.SetValue(i == 1 ? "OPEN3" : "OPEN" + (i == 0 ? "" : i.ToString()), openValues[i]);
            key.Close();
        }

        /// <summary>The OPEN values by name, in name order.</summary>
        static string[] Open()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Options);
            // Only names starting with OPEN count; any other value in the key is left out.
            return key.GetValueNames().Where(n => n.StartsWith("OPEN")).OrderBy(n => n).Select(n => n + "=" + key.GetValue(n)).ToArray();
        }

        static SparkLinerInstaller Installer()
        {
            SparkLinerInstaller installer = new SparkLinerInstaller();
            installer.Context = new InstallContext();
            return installer;
        }

        [Fact]
        public void InstallingAddsTheQuotedAddInToTheOpenEntriesAndUninstallingRemovesIt()
        {
            // Seeds two other add-ins and an old entry for the same add-in file in another folder.
            Office("\"other.xla\"", "\"third.xla\"", "\"C:\\Old\\MicroCharts.xla\"");
            // The expected entry is the quoted full path of the add-in beside the installer
            // assembly.
            string addIn = "\"" + Path.Combine(Path.GetDirectoryName(typeof(SparkLinerInstaller).Assembly.Location), "MicroCharts.xla") + "\"";
            try
            {
                Installer().Install(new Hashtable());

                // the other add-ins are kept and all are numbered without gaps; the old entry goes
                string[] open = Open();
                Assert.Equal(new[] { "OPEN", "OPEN1", "OPEN2" }, open.Select(o => o.Split('=')[0]));
                Assert.Equal(new[] { "\"other.xla\"", "\"third.xla\"", addIn }.OrderBy(v => v), open.Select(o => o.Split(new[] { '=' }, 2)[1]).OrderBy(v => v));
                // The new add-in gets the last name, OPEN2.
                Assert.Equal(addIn, open.Last().Split(new[] { '=' }, 2)[1]);

                // the COM unregistration at the end of Uninstall has no COM to work on here
                Assert.ThrowsAny<Exception>(() => Installer().Uninstall(new Hashtable()));
                // Although Uninstall throws, its OPEN cleanup has already run: the add-in is gone
                // and the two others are renumbered without a gap.
                Assert.Equal(new[] { "\"other.xla\"", "\"third.xla\"" }, Open().Select(o => o.Split(new[] { '=' }, 2)[1]).OrderBy(v => v));
                Assert.Equal(new[] { "OPEN", "OPEN1" }, Open().Select(o => o.Split('=')[0]));
            }
            finally
            {
                Office();
            }
        }

        [Fact]
        public void WithNoSupportedExcelInstalledTheInstallerSaysSo()
        {
            Office();
            // Only an Office 9.0 Excel key exists, and with it the installer reports no supported
            // version.
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\9.0\Excel").Close();
            string said = null;
            // The callback joins the texts of all controls on the dialog into said. "OK" is the
            // answer added for that dialog.
            new DialogAnswers(form => said = string.Join(" | ", DialogAnswers.All(form).Select(c => c.Text))).Add("OK");

            Installer().Install(new Hashtable());

            Assert.Contains("There is no supported Excel version installed.", said);
            Office();
        }

        [Fact]
        public void RegisterWritesTheOpenEntriesLocalKeysAndLoadBehavior()
        {
            Office("\"other.xla\"");
            try
            {
                // Register(false) returns 0. It adds two OPEN entries beside the seeded one and
                // writes the toolbar value and the add-in LoadBehavior.
                Assert.Equal(0, RegisterApplication.Register(false));

                string[] open = Open();
                Assert.Equal(3, open.Length);
                Assert.Contains(open, o => o.EndsWith("MicroCharts.xla\""));
                Assert.Contains(open, o => o.EndsWith("MicroChartsRibbon.xlam\""));
                Assert.Equal("True", Registry.GetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "TolbarButtonConvert", null));
                Assert.Equal(3, Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "LoadBehavior", null));

                // Register(true) undoes this: the OPEN entries drop back to the seeded one and
                // LoadBehavior becomes 0.
                Assert.Equal(0, RegisterApplication.Register(true));
                Assert.Equal(new[] { "OPEN=\"other.xla\"" }, Open());
                Assert.Equal(0, Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "LoadBehavior", null));
            }
            finally
            {
                Office();
            }
        }

        [Fact]
        public void TheComRegisterFunctionWritesTheProgrammableServerAndProgIdKeys()
        {
            // The register and unregister functions are non-public and static, so they are found
            // by their COM attributes and invoked through reflection with the class type.
            MethodInfo register = typeof(Connect).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.GetCustomAttributes(typeof(ComRegisterFunctionAttribute), false).Length == 1);
            register.Invoke(null, new object[] { typeof(Connect) });

            // The key name is the class GUID, upper-cased and in braces, under CLSID.
            string clsid = "CLSID\\{" + typeof(Connect).GUID.ToString().ToUpperInvariant() + "}";
            Assert.Equal("SparkLiner.Connect", Registry.ClassesRoot.OpenSubKey(clsid + "\\Programmable").GetValue(""));
            Assert.EndsWith("mscoree.dll", (string)Registry.ClassesRoot.OpenSubKey(clsid + "\\InprocServer32").GetValue(""));
            Assert.Equal("SparkLiner.Connect", Registry.ClassesRoot.OpenSubKey("SparkLiner.Connect").GetValue(""));

            MethodInfo unregister = typeof(Connect).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.GetCustomAttributes(typeof(ComUnregisterFunctionAttribute), false).Length == 1);
            unregister.Invoke(null, new object[] { typeof(Connect) });
            // Unregistering removes the Programmable key written above.
            Assert.Null(Registry.ClassesRoot.OpenSubKey(clsid + "\\Programmable"));
        }
    }
}
