// Stand-in for the device registry of the OpenNETCF compact-framework library, which no package
// registry here serves. Only the members the program calls are here; each hands on to
// Microsoft.Win32.Registry, which Mono keeps in files under the user's home (~/.mono/registry).
using System;

namespace OpenNETCF.Win32
{
	/// <summary>
	/// The registry's root keys.
	/// </summary>
	public class Registry
	{
		public static readonly RegistryKey CurrentUser = new RegistryKey(Microsoft.Win32.Registry.CurrentUser);
	}

	/// <summary>
	/// A registry key. Device paths start with a backslash, which is dropped before handing on.
	/// </summary>
	public class RegistryKey
	{
		private Microsoft.Win32.RegistryKey key;

		internal RegistryKey(Microsoft.Win32.RegistryKey key)
		{
			this.key = key;
		}

		/// <summary>
		/// A missing key opens as null.
		/// </summary>
		public RegistryKey OpenSubKey(string name, bool writable)
		{
			return Wrap(key.OpenSubKey(name.TrimStart('\\'), writable));
		}

		public RegistryKey CreateSubKey(string name)
		{
			return Wrap(key.CreateSubKey(name.TrimStart('\\')));
		}

		public object GetValue(string name)
		{
			return key.GetValue(name);
		}

		public object GetValue(string name, object defaultValue)
		{
			return key.GetValue(name, defaultValue);
		}

		public void SetValue(string name, object value)
		{
			key.SetValue(name, value);
		}

		public void Close()
		{
			key.Close();
		}

		private static RegistryKey Wrap(Microsoft.Win32.RegistryKey key)
		{
			return key == null ? null : new RegistryKey(key);
		}
	}
}
