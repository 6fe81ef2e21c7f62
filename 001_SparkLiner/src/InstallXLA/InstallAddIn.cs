using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using Microsoft.Win32;



namespace InstallXLA
{
    class InstallAddIn
    {
        /// <summary>
        /// Adds or removes addin to Excel addins list.
        /// </summary>
        /// <param name="uninstall">	If true uninstalls addin (from all known Excel versions). If false - installs addin to all known Excel versions.</param>
        /// <param name="addInFileNameFull">The full path name to the addin.</param>
        /// <param name="mask">	The mask. All OPEN entries containing the mask are removed from the Excel options before the addin is registered again.</param>
        /// <returns>	True if operation successful; false otherwise.</returns>
        public bool InstallAddin(bool uninstall, string addInFileNameFull, string mask)
        {
            // Only these Excel versions are searched; one without an Excel key under the current
            // user is skipped.
            string[] versions = { "12.0", "11.0", "10.0" };
            RegistryKey regKey;
            List<string> versionsFound = new List<string>();
            List<string> openValues = new List<string>();

            //-- first discover available versions of Excel
            regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
            try
            {
                if (regKey == null) throw new Exception("Can not open Office registry key.");
                regKey.Close();

                foreach (string version in versions)
                {
                    regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + version + @"\Excel", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                    if (regKey == null) continue; //it seems that this version of Excel is not installed

                    versionsFound.Add(version);

                    regKey.Close();
                    //-- uninstall the add-in if it is already registered
                    regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + version + @"\Excel\Add-in Manager", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                    bool found = false;
                    // A missing Add-in Manager key is created empty, so there is nothing to scan.
                    if (regKey == null)
                        regKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\" + version + @"\Excel\Add-in Manager", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    else
                    {
                        foreach (string name in regKey.GetValueNames())
                        {
                            // The name has to contain the mask and equal the full path as well.
                            if (name != "" && name.IndexOf(mask) != -1 && addInFileNameFull == name)
                            {
                                if (uninstall)
                                    regKey.DeleteValue(name);
                                else
                                    found = true;
                            }
                        }
                    }


                    regKey.Close();
                    // Every value whose name contains OPEN is deleted, and the ones not containing
                    // the mask are kept to be rewritten in order.
                    regKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\" + version + @"\Excel\Options", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    openValues.Clear();
                    foreach (string name in regKey.GetValueNames())
                    {
                        if (name != "" && name.IndexOf("OPEN") != -1)
                        {
                            object value = regKey.GetValue(name);
                            if (value != null)
                            {
                                // Assumes OPEN values are strings; any other type makes this cast
                                // throw.
                                string path = (string)value;
                                regKey.DeleteValue(name);
                                if (path.IndexOf(mask) == -1)
                                    openValues.Add(path);
                            }
                        }
                    }

                    if (!uninstall)
                        openValues.Add("\"" + addInFileNameFull + "\"");

                    int i = 0;
                    foreach (string value in openValues)
                    {
                        // Excel reads OPEN, OPEN1, OPEN2 and so on, so the kept entries are
                        // renumbered without gaps; for example, with two kept entries plus the
                        // add-in, the names are OPEN, OPEN1 and OPEN2.
                        string name = "OPEN" + (i == 0 ? "" : i.ToString());
                        regKey.SetValue(name, value);
                        i++;
                    }


                }
                // False means no listed Excel version was found, not that a registry write failed.
                return versionsFound.Count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }
        }
    }
}
