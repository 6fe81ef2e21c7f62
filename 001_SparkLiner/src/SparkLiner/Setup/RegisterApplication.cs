/*
 * Registers or unregisters an Excel add-in for the current user. It does this by editing Office
 * registry keys, copying a config file next to Excel, and writing default toolbar settings and
 * add-in load flags. Register drives the sequence, and each step runs in its own try block, so a
 * failure only sets that step's bit in the returned mask while later steps still run. InstallAddin
 * and InstallConfigFile share the static officeVersions list: InstallAddin sets it from its flag,
 * and Register resets it to the full list before InstallConfigFile reads it. The other public
 * helpers check for running Excel processes, earlier major versions and existing registry state,
 * and ask the user to act through message boxes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Diagnostics;
using System.Windows.Forms;

namespace SparkLiner.Setup
{
    public static class RegisterApplication
    {
        /// <summary>
        /// Failure flags returned by Register; each member is a distinct bit so several failures
        /// add up without clashing, e.g. XLAM (2) plus LoadBehaviour (16) gives 18.
        /// </summary>
        public enum RegisterApplicationErrorEnum
        {
            /// <summary>
            /// Path (1 &lt;&lt; 5 = 32) is never combined with other bits, because Register returns
            /// as soon as the assembly folder can't be found.
            /// </summary>
            Path = 1 << 5,
            XLA = 1 << 0,
            XLAM = 1 << 1,
            ConfigFile = 1 << 2,
            LocalKeys = 1 << 3,
            LoadBehaviour = 1 << 4
        }

        /// <summary>
        /// Shared version list iterated by InstallAddin and InstallConfigFile; whichever call
        /// assigned it last decides which versions the next one touches, and it must be assigned
        /// before InstallConfigFile runs.
        /// </summary>
        private static string[] officeVersions;

        // No version 8 "2000" because Registry.ClassesRoot.CreateSubKey("AppID", RegistryKeyPermissionCheck.ReadWriteSubTree);
        //  fails in Office2000, FileIOPermissions do not help.
        private static string[] officeVersionsAll = new string[] { "14.0", "12.0", "11.0", "10.0", "9.0" };
        /// <summary>
        /// Chosen when InstallAddin is called with onlyOffice12 true, as for the .xlam file below.
        /// </summary>
        private static string[] officeVersionsOffice12 = new string[] { "14.0", "12.0" }; 

        // Returns SetupError as a bitmask.
        public static int Register(bool uninstall)
        {
            int SetupError = 0;
            string execPath;

            // Get the full path to this code.
            try
            {
                // The add-in files and excel.exe.config are all looked up in the folder of the
                // executing assembly.
                execPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch
            {
                // SetupError is still 0 here, so the result is exactly 32.
                return SetupError + (int)RegisterApplicationErrorEnum.Path;
            }

            try
            {
                // This call always passes uninstall as true, so the first add-in file's entries
                // are removed on both install and uninstall, and any failure is ignored rather
                // than flagged.
                InstallAddin(true, Path.Combine(execPath, "MicroChartsPivotTable.xla"), "MicroChartsPivotTable.xla", false);
            }
            catch
            {
            }

            try
            {
                InstallAddin(uninstall, Path.Combine(execPath, "MicroCharts.xla"), "MicroCharts.xla", false);
            }
            catch
            {
                SetupError += (int)RegisterApplicationErrorEnum.XLA;
            }

            try
            {
                // The last argument true limits this add-in to versions 14.0 and 12.0.
                InstallAddin(uninstall, Path.Combine(execPath, "MicroChartsRibbon.xlam"), "MicroChartsRibbon.xlam", true);
            }
            catch
            {
                SetupError += (int)RegisterApplicationErrorEnum.XLAM;
            }

            try
            {
                // Restores the full list, because the previous InstallAddin call left the shared
                // field at two versions and InstallConfigFile reads it.
                officeVersions = officeVersionsAll;
                // A false result means at least one version's copy or delete failed, while an
                // exception means the Office root key was missing; both set the same bit.
                if (!InstallConfigFile(uninstall))
                {
                    SetupError += (int)RegisterApplicationErrorEnum.ConfigFile;
                }
            }
            catch (Exception)
            {
                SetupError += (int)RegisterApplicationErrorEnum.ConfigFile;
            }

            try
            {
                // Default settings are only written on install; on uninstall this step does
                // nothing and cannot fail.
                if (!uninstall)
                {
                    WriteLocalRegistryKeys();
                }
            }
            catch
            {
                SetupError += (int)RegisterApplicationErrorEnum.LocalKeys;
            }

            try
            {
                // On install the flags are always written with value 3. On uninstall they are set
                // to 0 only when CheckLoadBehaviour finds something; when it returns -1 the keys
                // are left as they are.
                if (!(uninstall && CheckLoadBehaviour() == -1)) // This condition is here to delete this keys when 12.0.0 is upgraded.
                {
                    SetLoadBehaviour(uninstall);
                }
            }
            catch
            {
                SetupError += (int)RegisterApplicationErrorEnum.LoadBehaviour;
            }

            // Zero means every flagged step succeeded.
            return SetupError;
        }

        #region code
        /* Public functions */

        public static bool InstallAddin(bool uninstall, string addInFileNameFull, string mask, bool onlyOffice12)
        {
            // For each selected version that has an Excel key, this removes the file's Add-in
            // Manager entry on uninstall and rewrites Excel's OPEN values, appending the quoted
            // full path on install. Returns true when at least one version had an Excel key. It
            // throws if the current user's Office key can't be opened, and other registry errors
            // propagate to the caller.
            if (onlyOffice12)
            {
                officeVersions = officeVersionsOffice12;
            }
            else
            {
                officeVersions = officeVersionsAll;
            }

            List<string> officeVersionFilter = new List<string>();
            List<string> keys = new List<string>();
            // Opened only to confirm it exists, then closed before the loop.
            RegistryKey regKeyOffice = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);

            try
            {
                if (regKeyOffice == null)
                {
                    throw new Exception("Can not open Office registry key.");
                }

                regKeyOffice.Close();

                // Versions without an Excel key are skipped and are not counted in the return
                // value.
                foreach (string officeVersion in officeVersions)
                {
                    regKeyOffice = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\" + officeVersion + "\\Excel", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                    if (regKeyOffice == null)
                    {
                        continue;
                    }
                    officeVersionFilter.Add(officeVersion);

                    regKeyOffice.Close();

                    // Edit Add-in Manager.
                    // Remove entrys pointing to MicroCharts.
                    regKeyOffice = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\" + officeVersion + "\\Excel\\Add-in Manager", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                    bool MicroChartsUnclean = false;
                    if (regKeyOffice == null)
                    {
                        // A missing Add-in Manager key is created empty, so there is nothing to
                        // clean for that version.
                        regKeyOffice = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Office\\" + officeVersion + "\\Excel\\Add-in Manager", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    }
                    else
                    {
                        string[] valueNames = regKeyOffice.GetValueNames();
                        for (var j = 0; j < valueNames.Length; j++)
                        {
                            string value = valueNames[j];
                            // A value name matches only when it equals the full path; names for
                            // the same file in another folder are left alone.
                            if (value != "" && value.IndexOf(mask) != -1 && value == addInFileNameFull)
                            {
                                if (uninstall)
                                {
                                    regKeyOffice.DeleteValue(value);
                                }
                                else
                                {
                                    MicroChartsUnclean = true;
                                }
                            }
                        }
                    }
                    regKeyOffice.Close();

                    // Open options.
                    regKeyOffice = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Office\\" + officeVersion + "\\Excel\\Options", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    // Remove entrys pointing to MicroChartsUnClean from OPEN..
                    keys.Clear();

                    string[] optionNames = regKeyOffice.GetValueNames();
                    for (var j = 0; j < optionNames.Length; j++)
                    {
                        string value = optionNames[j];
                        // Any value name containing OPEN is taken and every such value is deleted;
                        // only paths not containing the mask are kept to be rewritten. A
                        // non-string value makes the cast throw, which leaves the method.
                        if (value != "" && value.IndexOf("OPEN") != -1)
                        {
                            object o = regKeyOffice.GetValue(value);
                            if (o != null)
                            {
                                string path = (string)o;
                                regKeyOffice.DeleteValue(value);
                                if (path.IndexOf(mask) == -1)
                                {
                                    //different version.
                                    keys.Add(path);
                                }
                            }
                        }
                    }

                    if (!uninstall)
                    {
                        // The path is wrapped in double quotes, so a path containing spaces is
                        // stored as one quoted string.
                        keys.Add("\"" + addInFileNameFull + "\"");
                    }

                    // Renumbers the kept entries as OPEN, OPEN1, OPEN2 and so on, closing gaps
                    // left by deleted values. Example on install: OPEN="a.xla" and OPEN1 pointing
                    // at an older copy of this file are both deleted, a.xla is kept and the new
                    // path appended, giving OPEN="a.xla" and OPEN1 the quoted new path.
                    int openIndex = 0;
                    foreach (string k in keys)
                    {
                        string value = "OPEN" + (openIndex == 0 ? "" : openIndex.ToString());
                        regKeyOffice.SetValue(value, k);
                        openIndex++;
                    }
                    regKeyOffice.Close();
                }

                return officeVersionFilter.Count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes whichever key was open when a loop step threw; closing a key that was
                // already closed does no harm.
                if (regKeyOffice != null)
                {
                    regKeyOffice.Close();
                }
            }
        }

        // This function does not provide a clean version upgrade.
        // The new version .config File is overwritten with the old .config file.
        public static bool InstallConfigFile(bool uninstall)
        {
            // The source excel.exe.config is taken from the assembly folder. For each version with
            // an InstallRoot Path under the local machine key, it is copied into that Excel folder
            // (overwriting any existing file), or deleted there on uninstall.
            string execPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Only checks that the current user's Office key exists; ExecuteKey rights are enough
            // since nothing is written to it.
            RegistryKey regKeyOffice = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.ExecuteKey);
            bool installed = true;
            try
            {
                if (regKeyOffice == null)
                {
                    throw new Exception("Can not open Office registry key.");
                }

                regKeyOffice.Close();

                // officeVersions must already be assigned; Register sets it to the full list just
                // before this call.
                foreach (string officeVersion in officeVersions)
                {
                    regKeyOffice = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Office\\" + officeVersion + "\\Excel\\InstallRoot", RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues);
                    if (regKeyOffice == null)
                    {
                        continue;
                    }

                    // A version whose InstallRoot key has no Path value is skipped without
                    // affecting the result.
                    Object o = regKeyOffice.GetValue("Path");
                    if (o != null)
                    {
                        string officeDir = (string)o;

                        // A failed copy or delete for one version makes the method return false,
                        // after the remaining versions are processed.
                        try
                        {
                            if (uninstall)
                            {
                                // File.Delete does not throw for a missing file, so uninstalling
                                // where no config was copied still counts as success.
                                System.IO.File.Delete(Path.Combine(officeDir, "excel.exe.config"));
                            }
                            else
                            {
                                // Demands write access to the assembly folder; if the demand
                                // fails, the exception is caught below and the result becomes
                                // false.
                                FileIOPermission fio = new FileIOPermission(FileIOPermissionAccess.Write,
                                                            System.Security.AccessControl.AccessControlActions.Change,
                                                            execPath);
                                fio.Demand();
                                System.IO.File.Copy(Path.Combine(execPath, "excel.exe.config"), Path.Combine(officeDir, "excel.exe.config"), true);
                            }
                        }
                        catch (Exception)
                        {
                            installed = false;
                        }
                    }

                    regKeyOffice.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (regKeyOffice != null) regKeyOffice.Close();
            }


            return installed;
        }

        public static bool ExcelOpen()
        {
            Process thisProcess;
            Process[] processes;
            bool excelFound = false;
            long thisSessionId;

            // Compares sessions so that Excel running for other users on the same machine is not
            // counted.
            thisProcess = Process.GetCurrentProcess();
            thisSessionId = thisProcess.SessionId;
            processes = Process.GetProcessesByName("EXCEL");
            for (int i = 0; i < processes.Length; i++)
            {
                if (processes[i].SessionId == thisSessionId)
                {
                    excelFound = true;
                    break;
                }
            }

            if (excelFound)
            {
                return true;
            }
            else
                return false;
        }

        public static void MessageExcelOpen()
        {
            Process[] processes;
            DialogResult ret = DialogResult.OK;
            do
            {
                // Unlike ExcelOpen, this counts EXCEL processes in every session. Retry checks
                // again, Ignore ends the loop with Excel still running, and Abort throws
                // InstallException to stop the installation. With no Excel running, the loop
                // passes once without a message.
                processes = Process.GetProcessesByName("EXCEL");
                if (processes.Length > 0)
                {
                    ret = UnhandledExceptionManager.HandledExceptionManager.MessageBox("An Excel instance is open.", "MicroCharts can not be installed when an Excel instance is open.", "Close all Excel instances and try again.", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button2);
                    if (ret == DialogResult.Abort)
                    {
                        throw new System.Configuration.Install.InstallException("An Excel instance is open.");
                    }
                }
            } while (processes.Length != 0 && ret != DialogResult.Ignore);
        }

        // Office registry key must exist (is called in the install routines, MicroCharts Toolbar can manage this case).
        public static bool OfficeConfigured()
        {
            // Registry.GetValue returns null only when the key itself is missing; a missing
            // Default value yields the "" fallback, so any existing Office key gives true.
            if (Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office", "Default", "") == null)
            {
                return false;
            }
            return true;
        }

        // Returns the load behaviour state for Excel/Word/Powerpoint.
        // -1 if no rego entry found (MicroCharts uninstalled).
        public static int CheckLoadBehaviour()
        {
            object o = null;
            // GetValue returns null when the key is absent, and the -1 fallback when the key
            // exists without LoadBehavior. The next application is tried only when the previous
            // key is absent, so the first existing key decides: an Excel key holding 3 returns 3
            // without looking at Word.
            o = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "LoadBehavior", -1);
            if (o == null)
            {
                o = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\AddIns\SparkLiner.Connect", "LoadBehavior", -1);
                if (o == null)
                {
                    o = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Access\AddIns\SparkLiner.Connect", "LoadBehavior", -1);
                    if (o == null)
                    {
                        o = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\PowerPoint\AddIns\SparkLiner.Connect", "LoadBehavior", -1);
                    }
                }
            }

            // Null here means none of the four application keys exists.
            if (o == null)
            {
                return -1;
            }

            // A -1 fallback passes through, so -1 is also returned when the first existing key
            // lacks LoadBehavior.
            return Convert.ToInt32(o);
        }

        // needed for 12.0.0
        public static void WriteLocalRegistryKeys()
        {
            // These are machine user settings needed by the MicroCharts.Connect initialisation method.
            // Only use when uninstall = false;

            // Toolbar position.
            object o = null;
            // Every value below is written unconditionally, replacing any existing choice.
            // Registry.SetValue creates missing keys, stores int arguments as DWORD, and stores
            // strings such as "True" as text.
            o = Registry.GetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "Position", -1);
            // 1=top 2=left 3=right 4=floating

            /* Excel Toolbar */
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "Position", 1);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "TolbarButtonColorPalette", "True");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "TolbarButtonConvert", "True");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "TolbarButtonInsertLegendKeys", "True");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\ExcelToolbar", "Visible", "True");

            /* Excel Tutorial */
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\Tutorial", "OpenTutorialOnStartup", 1);

            /* PowerPoint Toolbar */
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\PowerPointToolbar", "Position", 1);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\PowerPointToolbar", "Visible", "True");

            /* Word Toolbar */
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\WordToolbar", "Position", 1);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\MicroCharts\3.0.0\WordToolbar", "Visible", "True");
        }

        // Set the load behaviour state for Excel/Word/Powerpoint.
        public static void SetLoadBehaviour(bool disable)
        {
            // disable = 0, load = 3
            int loadBehaviourEnableOrDisable = (disable ? 0 : 3);
            // The same value goes to the Excel, Word, Access and PowerPoint keys, each created if
            // missing; Description and FriendlyName are also rewritten when disabling.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "LoadBehavior", loadBehaviourEnableOrDisable);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\AddIns\SparkLiner.Connect", "LoadBehavior", loadBehaviourEnableOrDisable);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Access\AddIns\SparkLiner.Connect", "LoadBehavior", loadBehaviourEnableOrDisable);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\PowerPoint\AddIns\SparkLiner.Connect", "LoadBehavior", loadBehaviourEnableOrDisable);

            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "Description", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\AddIns\SparkLiner.Connect", "Description", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Access\AddIns\SparkLiner.Connect", "Description", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\PowerPoint\AddIns\SparkLiner.Connect", "Description", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\AddIns\SparkLiner.Connect", "FriendlyName", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\AddIns\SparkLiner.Connect", "FriendlyName", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Access\AddIns\SparkLiner.Connect", "FriendlyName", "MicroCharts");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\PowerPoint\AddIns\SparkLiner.Connect", "FriendlyName", "MicroCharts");
        }

        // Write user permissions.
        public static void SetRegistrKeyPermissions()
        {
            // Passed as an account name, not a SID string; the rule lets that group write this
            // key, and ContainerInherit extends it to subkeys.
            string userSID = "users";
            RegistrySecurity rs = new RegistrySecurity();
            RegistryKey regKey = null;

            try
            {
                // Opened writable under the local machine key; only UnauthorizedAccessException is
                // caught, so other errors reach the caller.
                regKey = Registry.LocalMachine.OpenSubKey(@"Software\MeldeTra Systems\MicroCharts", true);
                rs = new RegistrySecurity();
                rs.AddAccessRule(new RegistryAccessRule(userSID, RegistryRights.WriteKey, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                regKey.SetAccessControl(rs);
            }
            catch (UnauthorizedAccessException)
            {
                // Raised if the current user lacks permissions to change HKEY_LOCAL_MACHINE keys.
            }

            if (regKey != null) regKey.Close();
        }

        // Tests if major versions 1.0, 2.0 or 3.0 are installed.
        // We don't want several major versions run concurrently.
        public static bool PreviousVersionInstalled()
        {
            // Checks three major-version keys; any non-empty InstallDate sets true. A missing key
            // gives null and a missing value gives "", and both leave the flag unchanged.
            // Exceptions are swallowed, returning whatever was found before the failure.
            bool testVersion = false;
            try
            {
                object o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\MeldeTra Systems\MicroCharts\3.0.0", "InstallDate", "");
                if (o != null)
                {
                    if (o.ToString() != "")
                    {
                        testVersion = true;
                    }
                }
                o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\MeldeTra Systems\MicroCharts\2.0.0", "InstallDate", "");
                if (o != null)
                {
                    if (o.ToString() != "")
                    {
                        testVersion = true;
                    }
                }
                o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\MeldeTra Systems\MicroCharts\1.0.0", "InstallDate", "");
                if (o != null)
                {
                    if (o.ToString() != "")
                    {
                        testVersion = true;
                    }
                }
            }
            catch
            {
            }
            return testVersion;
        }

        public static bool CheckProviousVerion()
        {
            // Never returns true: when an earlier version is found, it shows the warning and then
            // throws InstallException whatever the user clicks; otherwise it returns false.
            DialogResult result = DialogResult.OK;
            if (RegisterApplication.PreviousVersionInstalled())
            {
                result = UnhandledExceptionManager.HandledExceptionManager.MessageBox("A previous version of MicroCharts is installed.", "Please uninstall the previous MicroCharts version.", "Go to 'Start Menue' -> 'Control Panel' -> 'Add or Remove Programs' or 'Programs and Features' and uninstall MicroCharts.", MessageBoxButtons.OK, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button2);

                throw new System.Configuration.Install.InstallException();
            }
            return false;
        }
        #endregion
    }
}
