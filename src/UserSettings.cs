using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace ObmeVia
{
	/// <summary>
	/// Summary description for UserSettings.
	/// </summary>
	public class UserSettings
	{
		/// <summary>
		/// XmlSerializer writes only public read/write members such as Memory and matches element
		/// names when loading, so renaming Memory leaves the value in older files unread.
		/// </summary>
		public const string FILENAME = "settings.xml" ;
		public string Memory 
		{
			get 
			{ 
				return _Memory; 
			}
			set 
			{ 
				_Memory = value;
			}
		}

		private string _Memory = "" ;

		//default contents for users folder
		private const string COMPANY_NAME = "EldaTorSytems";
		private const string PRODUCT_NAME = "ObmeVia";


		
		
		/// <summary>
		/// return the output stream to the application folder
		/// </summary>
		/// <returns></returns>
		public static XmlTextWriter GetFileStreamForWriting()
		{
			// Writes next to the executing assembly, replacing any existing file, in the system
			// default encoding.
			return new XmlTextWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + UserSettings.FILENAME, Encoding.Default);
		}

		/// <summary>
		/// return the input stream from the application folder
		/// </summary>
		/// <returns></returns>
		public static XmlTextReader GetFileStreamForReading()
		{
			XmlTextReader tr = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + UserSettings.FILENAME);
			// With no resolver, DTDs and external entities are not fetched while reading.
			tr.XmlResolver = null;

			return tr;
		}

		public static void Persist(UserSettings currentSettings)
		{
			try
			{
				XmlTextWriter outputStream = GetFileStreamForWriting();
				Persist(currentSettings, outputStream);
			}
			catch(System.Exception ex)
			{
				// Any failure, including one from opening the file, is rethrown wrapped, with the
				// original as InnerException.
				throw new ApplicationException("Could not save Settings", ex);
			}
		}
		
		/// <summary>
		/// Serializes out the user settings to an xml formmatted stream
		/// </summary>
		/// <param name="currentSettings"></param>
		public static void Persist(UserSettings currentSettings, XmlTextWriter outputStream)
		{
			XmlSerializer serial = new XmlSerializer(typeof(UserSettings));
			serial.Serialize(outputStream, currentSettings);
			// Closes the writer passed in, so it cannot be reused after this call.
			outputStream.Close();
		}

		public void PersistMe()
		{
			Persist(this);
		}

		public void PersistMe(XmlTextWriter outputStream)
		{
			Persist(this, outputStream);
		}

		/// <summary>
		/// return the settings stored by this class in serialized form from the application folder
		/// </summary>
		/// <returns></returns>
		public static UserSettings Load()
		{
			try
			{
				XmlTextReader fileStream = GetFileStreamForReading();
				return Load(fileStream);
			}
			catch(System.Exception)
			{
				// Missing or unreadable settings fall back to defaults, with Memory empty.
				return new UserSettings();
			}
		}

		/// <summary>
		/// return the settings stored by this class in serialized form from the given stream
		/// </summary>
		/// <returns></returns>
		public static UserSettings Load(XmlTextReader inputStream)
		{
			UserSettings settings = null;			
	
			XmlSerializer serial = new XmlSerializer(typeof(UserSettings));
			try
			{
				settings = (UserSettings)serial.Deserialize(inputStream);
			}
			finally
			{
				// The reader passed in is closed here, also when it cannot be read.
				inputStream.Close();
			}
			return settings;
		}
	}
}
