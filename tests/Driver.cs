using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ObmeVia.Tests
{
	/// <summary>
	/// Drives the program's forms as a user would: keys and menu items are clicked through the
	/// Click handlers that InitializeComponent wires, and dialogs are answered from a timer.
	/// </summary>
	public class Driver
	{
		public delegate void FormHandler(Form form);

		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, Private).GetValue(owner);
		}

		public static object Call(Type type, object owner, string name, params object[] args)
		{
			return type.GetMethod(name, Private).Invoke(owner, args);
		}

		/// <summary>
		/// Clicks a button or menu item of the form.
		/// </summary>
		public static void Click(object control)
		{
			Call(control.GetType(), control, "OnClick", EventArgs.Empty);
		}

		public static void Press(Form form, params string[] names)
		{
			foreach (string name in names)
			{
				Click(Field(form, name));
			}
		}

		/// <summary>
		/// Types text on the keypad: digits and the decimal point.
		/// </summary>
		public static void Type(Form form, string text)
		{
			string[] digits = {"btnZero", "btnOne", "btnTwo", "btnThree", "btnFour", "btnFive", "btnSix", "btnSeven", "btnEight", "btnNine"};
			foreach (char c in text)
			{
				Press(form, c == '.' ? "btnDecimal" : digits[c - '0']);
			}
		}

		public static frmMain NewMain()
		{
			Global.GlobalUserSettings = UserSettings.Load();
			return new frmMain();
		}

		public static ListBox Stack(frmMain main)
		{
			return (ListBox) Field(main, "lstVariables");
		}

		public static TextBox Entry(Form form)
		{
			return (TextBox) Field(form, form is frmMain ? "txtEntry" : "txtRegistrationCode");
		}

		public static object Top(frmMain main)
		{
			return Stack(main).Items[0];
		}

		public static double TopNumber(frmMain main)
		{
			return Convert.ToDouble(Top(main));
		}

		/// <summary>
		/// Clears all, types the entry, then clicks the keys or menu items named.
		/// </summary>
		public static frmMain Run(frmMain main, string entry, params string[] names)
		{
			Press(main, "btnClearAll");
			Type(main, entry);
			Press(main, names);
			return main;
		}

		/// <summary>
		/// Runs action while a timer watches the open forms. Each form other than frmMain that
		/// opens is recorded by its caption and, unless answer is null, handed to answer from the
		/// form's own message queue. Returns the captions in the order the forms opened.
		/// </summary>
		public static ArrayList Watching(MethodInvoker action, FormHandler answer)
		{
			ArrayList seen = new ArrayList();
			ArrayList captions = new ArrayList();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!(form is frmMain) && !seen.Contains(form))
					{
						seen.Add(form);
						captions.Add(form.Text);
						if (answer != null)
						{
							Form f = form;
							form.BeginInvoke(new MethodInvoker(delegate { answer(f); }));
						}
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return captions;
		}

		public static void Close(Form form)
		{
			form.Close();
		}

		/// <summary>
		/// Starts the program through frmMain.Main. Once the welcome screen has closed itself,
		/// inside is called with the main window, which is then closed as a user closes it.
		/// </summary>
		public static void RunMain(FormHandler inside)
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form main = null;
				foreach (Form form in Application.OpenForms)
				{
					if (form is frmWelcome)
						return;
					if (form is frmMain)
						main = form;
				}
				if (main != null && main.Visible)
				{
					timer.Stop();
					inside(main);
					main.Close();
				}
			};
			timer.Start();
			Call(typeof(frmMain), null, "Main");
			timer.Dispose();
		}

		/// <summary>
		/// Gives the stand-in registry a device owner name, UTF-16 followed by two NULs as on
		/// the device, and optionally a stored registration code.
		/// </summary>
		public static void SetRegistry(string owner, string code)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\Owner");
			key.SetValue("Owner", System.Text.Encoding.Unicode.GetBytes(owner + "\0\0"));
			key.Close();
			if (code != null)
			{
				key = Registry.CurrentUser.CreateSubKey(@"software\cysatia");
				key.SetValue("RegistrationCodeUltraCalc", code);
				key.Close();
			}
		}

		public static void ClearRegistry()
		{
			Registry.CurrentUser.DeleteSubKeyTree("ControlPanel", false);
			Registry.CurrentUser.DeleteSubKeyTree(@"software\cysatia", false);
		}
	}
}
