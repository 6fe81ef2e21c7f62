using System;
using Microsoft.Win32;

namespace SparkLiner
{
	/// <summary>
	/// Reads and writes DWORD values below a registry root.
	/// </summary>
	public class clsRegistry
	{
		/// <summary>
		/// The DWORD stored under subKey, or 0 when the key or the value is missing or not a DWORD.
		/// </summary>
		public int GetDWORDValue(RegistryKey root, string subKey, string name)
		{
			RegistryKey key = root.OpenSubKey(subKey);
			if (key == null)
				return 0;
			try
			{
				object value = key.GetValue(name);
				return value is int ? (int)value : 0;
			}
			finally
			{
				key.Close();
			}
		}

		public void SetDWORDValue(RegistryKey root, string subKey, string name, int value)
		{
			RegistryKey key = root.CreateSubKey(subKey);
			try
			{
				key.SetValue(name, value, RegistryValueKind.DWord);
			}
			finally
			{
				key.Close();
			}
		}
	}
}
