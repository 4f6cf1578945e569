using System.Security;


namespace ObmeVia
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global
	{
		public static bool isRegistered = false;

		public static bool ValidateCode(string code, string name)
		{
			//may or may not use keygen
			string keygen = "i 0 == 612 * key + c +";
			// The code must equal the generated code for this name exactly; == is an ordinal,
			// case-sensitive comparison.
			string regCode = DynaReg.GenCode(name, keygen);
			if (code == regCode)
				return true;
			else
				return false;
		}

		public static UserSettings GlobalUserSettings;
	}
}
