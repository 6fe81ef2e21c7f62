/*
 * Runs as a setup custom action that hooks the MicroCharts add-in into Excel and registers
 * SparkLiner.dll for COM. Install asks InstallXLA to add the .xla lying beside this assembly, then
 * Commit registers SparkLiner.dll with its code base, and Rollback unregisters it if setup is
 * undone. Uninstall removes the add-in, deletes stored toolbar position values under the current
 * user's registry, and unregisters the assembly. Each step finds its files from the folder holding
 * this installer assembly, so the add-in and the DLL must ship alongside it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;
using InstallXLA;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace SparkLinerCustomAction
{
	[System.ComponentModel.RunInstaller(true)]
	public class SparkLinerInstaller : System.Configuration.Install.Installer
	{
		[DllImport("mscoree.dll")]
		private static extern int GetCORSystemDirectory(
			[MarshalAs(UnmanagedType.LPWStr)]
			System.Text.StringBuilder pbuffer,
			Int32 cchBuffer,
			ref Int32 dwlength);

		public SparkLinerInstaller()
		{}

		public override void Install(System.Collections.IDictionary stateSaver)
		{
			// Get the path to this assembly
			base.Install(stateSaver);
			// Both the .xla and SparkLiner.dll are resolved relative to this folder.
			string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

			bool bSuccess = false;
			try
			{
				// Install the addin if all dependencies are satisfied
				InstallXLA.InstallAddIn ic = new InstallXLA.InstallAddIn();
				// The first argument false selects installing; Uninstall passes true to remove the
				// same add-in under the same name.
				bSuccess = ic.InstallAddin(false, Path.Combine(path, "MicroCharts.xla"), "MicroCharts");
				// A false result is treated as no supported Excel being present, so the user is
				// warned and an InstallException is raised.
				if(!bSuccess)
				{
					UnhandledExceptionManager.HandledExceptionManager.MessageBox(
						"There is no supported Excel version installed.",
						"You can not load the MicroCharts extension.",
						"Install Excel XP, Excel 2003 or Excel 2007.",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button1);

					throw new InstallException("There is no supported Excel version installed.");
				}
				
			}
			catch(Exception)
			{
				// Catch the non-influencing exception!
			}
			finally
			{
			}
				
		}

		public override void Uninstall(System.Collections.IDictionary stateSaver)
		{
			base.Uninstall(stateSaver);

			// Get the path to this assembly
			string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

			InstallXLA.InstallAddIn ic;
			try
			{
				// Uninstall the addin
				ic = new InstallXLA.InstallAddIn();
				ic.InstallAddin(true, Path.Combine(path, "MicroCharts.xla"), "MicroCharts");
			}
			catch(Exception)
			{
			}
			
			//Delete the Commandbar-related registry entries
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(
				@"Software\MeldeTra Systems\MicroCharts\1.0.0\Toolbar",
				RegistryKeyPermissionCheck.ReadWriteSubTree,
				RegistryRights.FullControl);

			// OpenSubKey returns null when the key is absent, so the deletes may throw; failures
			// are ignored, and the finally block closes the key only when it was opened.
			try
			{
				regKey.DeleteValue("Left");
				regKey.DeleteValue("Top");
				regKey.DeleteValue("RowIndex");
				
			}
			catch(Exception)
			{
			}
			finally
			{
				// Cleanup the registry
				if(regKey != null)
					regKey.Close();
			}

			//Delete the regasm-related registry entries
			System.Runtime.InteropServices.RegistrationServices reg = new System.Runtime.InteropServices.RegistrationServices();
			reg.UnregisterAssembly(GetAssembly());
		}

		public override void Commit(System.Collections.IDictionary savedState)
		{
			base.Commit(savedState);

			// Register the assembly
			System.Runtime.InteropServices.RegistrationServices reg = new System.Runtime.InteropServices.RegistrationServices();
			// SetCodeBase records the DLL's file location in the registration so COM clients can
			// load it from the install folder.
			reg.RegisterAssembly(GetAssembly(), System.Runtime.InteropServices.AssemblyRegistrationFlags.SetCodeBase);
		}

		public override void Rollback(System.Collections.IDictionary savedState)
		{
			base.Rollback(savedState);

			// Unregister the assembly
			System.Runtime.InteropServices.RegistrationServices reg = new System.Runtime.InteropServices.RegistrationServices();
			reg.UnregisterAssembly(GetAssembly());
		}

		/// <summary>
		/// Loads SparkLiner.dll from the executing installer's directory; Commit, Rollback and
		/// Uninstall all use it, so registering and unregistering target the same file.
		/// </summary>
		System.Reflection.Assembly GetAssembly()
		{
			FileInfo fi = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
			return System.Reflection.Assembly.LoadFrom(fi.Directory.FullName + @"\SparkLiner.dll");
		}
	}
}
