/*
 * Exercises frmMain end to end through Driver: each test clears the stack, types digits on the
 * keypad and clicks keys or menu items by their field names, then reads the list box that shows
 * the stack, where item 0 is the top. Dialogs that a handler opens are caught by Driver.Watching,
 * closed or answered, and their captions checked in the order they opened. SetUp fixes the culture
 * and builds a fresh frmMain from loaded settings. TearDown disposes it, deletes the registry keys
 * and removes the settings file, so that memory and registration state do not carry from one test
 * into the next.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace ObmeVia.Tests
{
	/// <summary>
	/// One test for each job of shared/JOBS.md, driven through frmMain's own handlers.
	/// </summary>
	[TestFixture]
	public class JobTests
	{
		/// <summary>
		/// The form under test, built anew by SetUp before every test and disposed by TearDown
		/// after it.
		/// </summary>
		private frmMain main;

		[SetUp]
		public void SetUp()
		{
			// Expected texts such as "$1,234.50", and the '.' typed as the decimal point, depend
			// on the culture's number and currency formats, so the culture is pinned to en-US.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			// NewMain loads UserSettings into Global before building the form, so the form starts
			// with whatever memory the settings file holds at that moment.
			main = Driver.NewMain();
		}

		[TearDown]
		public void TearDown()
		{
			main.Dispose();
			// ClearRegistry passes false to DeleteSubKeyTree, so a test that never wrote the keys
			// still tears down without an exception.
			Driver.ClearRegistry();
			// File.Delete does nothing when the file is absent, so tests that never saved memory
			// still tear down.
			File.Delete(SettingsFile);
		}

		private static string SettingsFile
		{
			// The settings file lies beside the program's assembly under UserSettings.FILENAME,
			// and RuleTests builds the same path to delete it.
			get { return Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), UserSettings.FILENAME); }
		}

		[Test]
		public void StartShowsWelcomeAndOffersRegister()
		{
			// Set inside the callback so that the final assertion proves RunMain really reached
			// the main window and ran the checks, rather than ending early.
			bool checkedInside = false;
			// With a null answer, dialogs are only recorded: the welcome screen closes itself, and
			// RunMain waits for that before calling back.
			ArrayList captions = Driver.Watching(delegate
			{
				Driver.RunMain(delegate(Form started)
				{
					MenuItem about = (MenuItem) Driver.Field(started, "mniAbout");
					// With no registration found, the About menu holds exactly one item, Register,
					// and tmrRegister has been started.
					Assert.AreEqual(1, about.MenuItems.Count);
					Assert.AreEqual("Register", about.MenuItems[0].Text);
					Assert.IsTrue(((System.Windows.Forms.Timer) Driver.Field(started, "tmrRegister")).Enabled);
					checkedInside = true;
				});
			}, null);
			Assert.IsTrue(checkedInside);
			// Only the welcome screen is recorded, since Watching never records frmMain itself.
			Assert.AreEqual(new string[] {"Welcome"}, captions.ToArray());
		}

		[Test]
		public void TypingANumber()
		{
			// "12.5" is typed as btnOne, btnTwo, btnDecimal and btnFive in turn.
			Driver.Type(main, "12.5");
			Assert.AreEqual("12.5", Driver.Entry(main).Text);
			// BackSpace removes one character, leaving "12."; Clear then empties the entry but not
			// the stack.
			Driver.Press(main, "btnBackSpace");
			Assert.AreEqual("12.", Driver.Entry(main).Text);
			Driver.Press(main, "btnClear");
			Assert.AreEqual("", Driver.Entry(main).Text);
			Driver.Type(main, "7");
			Driver.Press(main, "btnEnter");
			Driver.Type(main, "8");
			// After an Enter and a pending "8", ClearAll empties both the entry and the stack.
			Driver.Press(main, "btnClearAll");
			Assert.AreEqual("", Driver.Entry(main).Text);
			Assert.AreEqual(0, Driver.Stack(main).Items.Count);
		}

		[Test]
		public void StackKeys()
		{
			// As the assertion shows, the first Enter pushes the typed text as the string "7",
			// while the second Enter, with an empty entry, adds a copy on top as the double 7.0.
			Driver.Run(main, "7", "btnEnter", "btnEnter");
			Assert.AreEqual(new object[] {7.0, "7"}, new ArrayList(Driver.Stack(main).Items).ToArray());
			Driver.Type(main, "3");
			// The pending entry 3 joins the stack and trades places with the top, giving 7, 3, 7
			// from the top down.
			Driver.Press(main, "btnSwap");
			Assert.AreEqual(new object[] {"7", "3", "7"}, new ArrayList(Driver.Stack(main).Items).ToArray());
			Driver.Press(main, "btnDrop");
			Assert.AreEqual(new object[] {"3", "7"}, new ArrayList(Driver.Stack(main).Items).ToArray());

			// Text that is no number is refused on Enter: a Warning opens, Driver.Close dismisses
			// it, and both the entry and the two stack items stay as they were.
			Driver.Entry(main).Text = "abc";
			ArrayList captions = Driver.Watching(delegate { Driver.Press(main, "btnEnter"); }, new Driver.FormHandler(Driver.Close));
			Assert.AreEqual(new string[] {"Warning"}, captions.ToArray());
			Assert.AreEqual("abc", Driver.Entry(main).Text);
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);
		}

		[TestCase("btnPlus", 9)]
		[TestCase("btnMinus", 3)]
		[TestCase("btnMultiply", 18)]
		[TestCase("btnDivide", 2)]
		[TestCase("btnRaise", 216)]
		public void TwoNumberKeysTakeSecondItemOpTop(string key, double expected)
		{
			// The stack holds 6 over 1 with 3 in the entry, and each key computes the second item
			// against the entry: 6+3=9, 6-3=3, 6*3=18, 6/3=2, 6^3=216. Both operands give way to
			// one result, so two items remain with the untouched "1" below.
			Driver.Run(main, "1", "btnEnter");
			Driver.Type(main, "6");
			Driver.Press(main, "btnEnter");
			Driver.Type(main, "3");
			Driver.Press(main, key);
			Assert.AreEqual(expected, Driver.TopNumber(main));
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);
			Assert.AreEqual("1", Driver.Stack(main).Items[1]);
		}

		[Test]
		public void OneNumberKeys()
		{
			// Each Run starts from an empty stack, so every key acts on the typed entry alone: 50%
			// is 0.5, 4! is 24, 1/4 is 0.25, 3 squared is 9, 5 with its sign changed is -5, the
			// root of 9 is 3; btnPie needs no entry and pushes pi.
			Assert.AreEqual(0.5, Driver.TopNumber(Driver.Run(main, "50", "btnPercent")));
			Assert.AreEqual(24, Driver.TopNumber(Driver.Run(main, "4", "btnFactorial")));
			Assert.AreEqual(Math.PI, Driver.TopNumber(Driver.Run(main, "", "btnPie")));
			Assert.AreEqual(0.25, Driver.TopNumber(Driver.Run(main, "4", "btnReciprocal")));
			Assert.AreEqual(9, Driver.TopNumber(Driver.Run(main, "3", "btnSquare")));
			Assert.AreEqual(-5, Driver.TopNumber(Driver.Run(main, "5", "btnChangeSign")));
			Assert.AreEqual(3, Driver.TopNumber(Driver.Run(main, "9", "btnSquareRoot")));

			// Factorial of 0 opens a Notice rather than a Warning, and 0 is left on top.
			ArrayList captions = Driver.Watching(delegate { Driver.Run(main, "0", "btnFactorial"); }, new Driver.FormHandler(Driver.Close));
			Assert.AreEqual(new string[] {"Notice"}, captions.ToArray());
			Assert.AreEqual(0, Driver.TopNumber(main));
			// 21! no longer fits in a long, 20! being the largest that does, as RuleTests checks,
			// so a Warning opens.
			captions = Driver.Watching(delegate { Driver.Run(main, "21", "btnFactorial"); }, new Driver.FormHandler(Driver.Close));
			Assert.AreEqual(new string[] {"Warning"}, captions.ToArray());
			// Far past 20!, the overflow is reported without recursing down to 1 first.
			captions = Driver.Watching(delegate { Driver.Run(main, "100000000", "btnFactorial"); }, new Driver.FormHandler(Driver.Close));
			Assert.AreEqual(new string[] {"Warning"}, captions.ToArray());
		}

		[Test]
		public void MathMenu()
		{
			// A sign change then Absolute turns 3 back into 3; Fib of 10 is 55; log10(1000)=3 and
			// 10^2=100. Floating-point results are compared within 1e-12, and FindFraction of .75
			// pushes the text "3/4=0.75".
			Assert.AreEqual(3, Driver.TopNumber(Driver.Run(main, "3", "btnChangeSign", "mnuMathAbsolute")));
			Assert.AreEqual(55, Driver.TopNumber(Driver.Run(main, "10", "mnuFib")));
			Assert.AreEqual(Math.Log(2), Driver.TopNumber(Driver.Run(main, "2", "mnuLN")), 1e-12);
			Assert.AreEqual(Math.Exp(2), Driver.TopNumber(Driver.Run(main, "2", "mnueToX")), 1e-12);
			Assert.AreEqual(Math.E, Driver.TopNumber(Driver.Run(main, "", "mnuEuler")), 1e-12);
			Assert.AreEqual(3, Driver.TopNumber(Driver.Run(main, "1000", "mnuLog")), 1e-12);
			Assert.AreEqual(100, Driver.TopNumber(Driver.Run(main, "2", "mnuTenToX")), 1e-12);
			Assert.AreEqual("3/4=0.75", Driver.Top(Driver.Run(main, ".75", "mnuFindFraction")));

			// The item below, with a comma in its text, is kept as one item.
			Driver.Run(main, "1234.5", "mnuFormatMoney");
			// The 6 is typed but not entered: Random still pushes a value in [0, 1) on top, the
			// money string stays a single item below it, and the entry keeps "6".
			Driver.Type(main, "6");
			Driver.Press(main, "mnuRandom");
			double random = Driver.TopNumber(main);
			Assert.IsTrue(random >= 0 && random < 1);
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);
			Assert.AreEqual("$1,234.50", Driver.Stack(main).Items[1]);
			Assert.AreEqual("6", Driver.Entry(main).Text);
		}

		[Test]
		public void StatisticsMenu()
		{
			// Each pass builds the stack 1, 2, 4, 3 and applies one item to all of it. The mean is
			// 10/4 = 2.5; the median of 1, 2, 3, 4 is (2+3)/2 = 2.5; the deviations -1.5, -0.5,
			// 1.5 and 0.5 square to a sum of 5, and 5/4 = 1.25 is the variance, its root the
			// standard deviation.
			string[] menus = {"mnuMean", "mnuMedian", "mnuVariance", "mnuStandardDeviation"};
			double[] expected = {2.5, 2.5, 1.25, Math.Sqrt(1.25)};
			for (int i = 0; i < menus.Length; i++)
			{
				Driver.Run(main, "1", "btnEnter");
				foreach (string n in new string[] {"2", "4", "3"})
				{
					Driver.Type(main, n);
					Driver.Press(main, "btnEnter");
				}
				Driver.Press(main, menus[i]);
				// The whole stack collapses into the one result.
				Assert.AreEqual(1, Driver.Stack(main).Items.Count, menus[i]);
				Assert.AreEqual(expected[i], Driver.TopNumber(main), 1e-12, menus[i]);
			}

			// An item that is not a number leaves the stack as it was.
			Driver.Run(main, ".75", "mnuFindFraction");
			Driver.Type(main, "2");
			Driver.Press(main, "mnuMean");
			// The typed 2 is still pushed as 2.0, but no mean replaces the stack, because
			// "3/4=0.75" is no number.
			Assert.AreEqual(new object[] {2.0, "3/4=0.75"}, new ArrayList(Driver.Stack(main).Items).ToArray());
		}

		[Test]
		public void TrigMenu()
		{
			// Each row gives the menu field, the typed entry and the expected value; the inverse
			// hyperbolic rows use literal values, and acosh takes 2 because its input must be at
			// least 1.
			object[,] cases = {
				{"mnuSin", ".5", Math.Sin(0.5)}, {"mnuCos", ".5", Math.Cos(0.5)}, {"mnuTan", ".5", Math.Tan(0.5)},
				{"mnuASin", ".5", Math.Asin(0.5)}, {"mnuACos", ".5", Math.Acos(0.5)}, {"mnuATan", ".5", Math.Atan(0.5)},
				{"mnuCosh", ".5", Math.Cosh(0.5)}, {"mnuSinh", ".5", Math.Sinh(0.5)}, {"mnuTanh", ".5", Math.Tanh(0.5)},
				{"mnuACosh", "2", 1.3169578969248166}, {"mnuASinh", ".5", 0.48121182505960347}, {"mnuATanh", ".5", 0.5493061443340549}};
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				Driver.Run(main, (string) cases[i, 1], (string) cases[i, 0]);
				Assert.AreEqual((double) cases[i, 2], Driver.TopNumber(main), 1e-12, (string) cases[i, 0]);
			}
		}

		[Test]
		public void AnglesMenu()
		{
			// 180 degrees is pi radians, and pi turned back into degrees is 180.
			Assert.AreEqual(Math.PI, Driver.TopNumber(Driver.Run(main, "180", "mnuRadians")), 1e-12);
			Assert.AreEqual(180, Driver.TopNumber(Driver.Run(main, "", "btnPie", "mnuDegrees")), 1e-12);

			// The top item is passed first: degrees 30, minutes 15, seconds 36. The 5 below stays.
			Driver.Run(main, "5", "btnEnter");
			Driver.Type(main, "36");
			Driver.Press(main, "btnEnter");
			Driver.Type(main, "15");
			Driver.Press(main, "btnEnter");
			Driver.Type(main, "30");
			Driver.Press(main, "mnuDMS2Decimal");
			// 30 + 15/60 + 36/3600 = 30 + 0.25 + 0.01 = 30.26; the three inputs give way to one
			// result.
			Assert.AreEqual(30.26, Driver.TopNumber(main), 1e-12);
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);
			Assert.AreEqual("5", Driver.Stack(main).Items[1]);

			// From latitude 0, longitude 0 to latitude 0, longitude 90: a quarter of the globe.
			string[] menus = {"mnuAngleBetweenLocations", "mnuDistanceBetweenLocations"};
			double[] expected = {Math.PI / 2, 6207.5};
			for (int i = 0; i < menus.Length; i++)
			{
				// Pushing 0 and pressing Enter twice more gives 0, 0, 0, 90 from the top, over the
				// 5; the menu item takes those four and leaves its result above the 5.
				Driver.Run(main, "5", "btnEnter");
				Driver.Type(main, "90");
				Driver.Press(main, "btnEnter");
				Driver.Type(main, "0");
				Driver.Press(main, "btnEnter", "btnEnter", "btnEnter", menus[i]);
				Assert.AreEqual(2, Driver.Stack(main).Items.Count);
				Assert.AreEqual("5", Driver.Stack(main).Items[1]);
				// The distance item's result for this quarter turn is 6207.5, checked within 1e-9.
				Assert.AreEqual(expected[i], Driver.TopNumber(main), 1e-9);
			}
		}

		[Test]
		public void MainMenu()
		{
			// 1.5 is the mantissa and the typed 3 the exponent: 1.5 * 10^3 = 1500, leaving one
			// item.
			Driver.Run(main, "1.5", "btnEnter");
			Driver.Type(main, "3");
			Driver.Press(main, "mnuSciNot");
			Assert.AreEqual(1500, Driver.TopNumber(main), 1e-9);
			Assert.AreEqual(1, Driver.Stack(main).Items.Count);

			Assert.AreEqual(2, Driver.TopNumber(Driver.Run(main, "2.7", "mnuIntegerPart")));
			Assert.AreEqual(0.75, Driver.TopNumber(Driver.Run(main, "2.75", "mnuFractionalPart")));
			// Round takes 2.5 to 2, so a half goes to the even neighbour, while Floor of 2.7 is 2
			// and Ceiling of 2.2 is 3.
			Assert.AreEqual(2, Driver.TopNumber(Driver.Run(main, "2.5", "mnuRound")));
			Assert.AreEqual(2, Driver.TopNumber(Driver.Run(main, "2.7", "mnuFloor")));
			Assert.AreEqual(3, Driver.TopNumber(Driver.Run(main, "2.2", "mnuCeiling")));
			Assert.AreEqual("$1,234.50", Driver.Top(Driver.Run(main, "1234.5", "mnuFormatMoney")));
			// The money text stays one item under the newly entered 7.
			Driver.Type(main, "7");
			Driver.Press(main, "btnEnter");
			Assert.AreEqual(new object[] {7.0, "$1,234.50"}, new ArrayList(Driver.Stack(main).Items).ToArray());
		}

		[Test]
		public void DatesAndTimesMenu()
		{
			// Today is read once, so every later comparison uses the same date.
			DateTime today = DateTime.Today;
			Assert.AreEqual(today, Driver.Top(Driver.Run(main, "", "mnuDateTimeToday")));
			DateTime now = (DateTime) Driver.Top(Driver.Run(main, "", "mnuDateTimeNow"));
			Assert.IsTrue((DateTime.Now - now).TotalSeconds < 5);
			// ToUniversalTime converts local midnight. ToLocalTime treats the value as UTC, which
			// is why the expected value first marks today as Utc.
			Assert.AreEqual(today.ToUniversalTime(), Driver.Top(Driver.Run(main, "", "mnuDateTimeToday", "mnuToUniversalTime")));
			Assert.AreEqual(DateTime.SpecifyKind(today, DateTimeKind.Utc).ToLocalTime(), Driver.Top(Driver.Run(main, "", "mnuDateTimeToday", "mnuToLocalTime")));

			Driver.Run(main, "", "mnuDateTimeToday");
			// The typed 3 is the number of days, and the shifted date ends on top.
			Driver.Type(main, "3");
			Driver.Press(main, "mnuDateTimeAddDays");
			Assert.AreEqual(today.AddDays(3), Driver.Top(main));
			Driver.Run(main, "", "mnuDateTimeToday");
			Driver.Type(main, "3");
			Driver.Press(main, "mnuDateTimeSubtractDays");
			Assert.AreEqual(today.AddDays(-3), Driver.Top(main));
			// A date past the year 9999 leaves the stack as it was.
			Driver.Run(main, "", "mnuDateTimeToday");
			// 3,000,000 days is over 8,000 years, so no date results; just the date and the
			// entered count remain.
			Driver.Type(main, "3000000");
			Driver.Press(main, "mnuDateTimeAddDays");
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);

			// Today, today + 3 on top: the span is the top less the second item.
			Driver.Run(main, "", "mnuDateTimeToday", "btnEnter");
			Driver.Type(main, "3");
			// The expected span is exactly three days.
			Driver.Press(main, "mnuDateTimeAddDays", "btnSwap", "btnDrop", "mnuTimeSpan");
			Assert.AreEqual(TimeSpan.FromDays(3), Driver.Top(main));
		}

		[Test]
		public void ComputerMathMenu()
		{
			// 10 is 1010 in binary, 12 in octal and A in hex. On 64 bits the ones complement of 5
			// is 2^64-1-5 = 18446744073709551610 and the twos complement one more; shifting 5
			// gives 10 and 2, shown in decimal.
			Assert.AreEqual("BIN: 1010", Driver.Top(Driver.Run(main, "10", "mnuIntegerToBinary")).ToString());
			Assert.AreEqual("OCT: 12", Driver.Top(Driver.Run(main, "10", "mnuIntegerToOctal")).ToString());
			Assert.AreEqual("DEC: 10", Driver.Top(Driver.Run(main, "10", "mnuIntegerToDecimal")).ToString());
			Assert.AreEqual("HEX: A", Driver.Top(Driver.Run(main, "10", "mnuIntegerToHex")).ToString());
			Assert.AreEqual("DEC: 18446744073709551610", Driver.Top(Driver.Run(main, "5", "mnuIntegerOnesComplement")).ToString());
			Assert.AreEqual("DEC: 18446744073709551611", Driver.Top(Driver.Run(main, "5", "mnuIntegerTwosComplement")).ToString());
			Assert.AreEqual("DEC: 10", Driver.Top(Driver.Run(main, "5", "mnuIntegerShiftLeft")).ToString());
			Assert.AreEqual("DEC: 2", Driver.Top(Driver.Run(main, "5", "mnuIntegerShiftRight")).ToString());

			// 1100 AND 1010 = 1000 = 8, OR = 1110 = 14, XOR = 0110 = 6.
			string[] menus = {"mnuIntegerBitwiseAnd", "mnuIntegerBitwiseOr", "mnuIntegerBitwiseExclusive"};
			string[] expected = {"DEC: 8", "DEC: 14", "DEC: 6"};
			for (int i = 0; i < menus.Length; i++)
			{
				Driver.Run(main, "12", "btnEnter");
				Driver.Type(main, "10");
				Driver.Press(main, menus[i]);
				Assert.AreEqual(expected[i], Driver.Top(main).ToString());
				// Both operands stay and the result is added above them, so three items remain.
				Assert.AreEqual(3, Driver.Stack(main).Items.Count);
			}

			// A fraction is no integer: the stack is left as it was.
			Driver.Run(main, "12", "btnEnter");
			Driver.Type(main, "2.5");
			Driver.Press(main, "mnuIntegerBitwiseAnd");
			// The 2.5 is pushed, but no result is added, so two items remain.
			Assert.AreEqual(2, Driver.Stack(main).Items.Count);
		}

		[Test]
		public void MemoryIsKeptAcrossStarts()
		{
			// Deleted first so that the first start begins with empty memory and Save has to
			// create the file.
			File.Delete(SettingsFile);
			Driver.RunMain(delegate(Form started)
			{
				Driver.Type(started, "42");
				Driver.Press(started, "mnuMemSave");
			});
			// The file exists once the first run has ended, so memory outlives the window.
			Assert.IsTrue(File.Exists(SettingsFile));

			// The second start loads the saved 42: Recall puts it in the entry, and after it is
			// entered, MemPlus with 8 typed leaves 50 on top; MemClear empties the memory.
			Driver.RunMain(delegate(Form started)
			{
				Driver.Press(started, "mnuMemRecall");
				Assert.AreEqual("42", Driver.Entry(started).Text);
				Driver.Press(started, "btnEnter");
				Driver.Type(started, "8");
				Driver.Press(started, "mnuMemPlus");
				Assert.AreEqual(50, Driver.TopNumber((frmMain) started));
				Driver.Press(started, "mnuMemClear");
				Assert.AreEqual("", Global.GlobalUserSettings.Memory);
			});
		}

		[Test]
		public void AboutOpensTheAboutDialog()
		{
			// Clicking mniAbout on a form that has not been loaded opens the dialog captioned
			// "About", which Close dismisses.
			ArrayList captions = Driver.Watching(delegate { Driver.Press(main, "mniAbout"); }, new Driver.FormHandler(Driver.Close));
			Assert.AreEqual(new string[] {"About"}, captions.ToArray());
		}

		[Test]
		public void RegistrationRefusesAWrongCode()
		{
			// An owner is stored but no code; frmMain_Load is called through reflection because
			// the form is never shown.
			Driver.SetRegistry("Ann", null);
			Driver.Call(typeof(frmMain), main, "frmMain_Load", main, EventArgs.Empty);
			MenuItem register = ((MenuItem) Driver.Field(main, "mniAbout")).MenuItems[0];
			// The answer types a wrong code into frmRegister and presses its button; every other
			// dialog is closed too, except the welcome screen, which closes itself.
			Driver.FormHandler answer = delegate(Form form)
			{
				if (form is frmRegister)
				{
					Driver.Entry(form).Text = "12345";
					Driver.Press(form, "btnRegister");
				}
				if (!(form is frmWelcome))
					form.Close();
			};

			// The Register item opens frmRegister, and the wrong code brings up "Registration
			// Failed".
			ArrayList captions = Driver.Watching(delegate { register.PerformClick(); }, answer);
			Assert.AreEqual(new string[] {"Register", "Registration Failed"}, captions.ToArray());

			// The welcome screen's button opens the same form; its countdown, held here until the
			// button is pressed, restarts after the refusal and closes it.
			frmWelcome welcome = new frmWelcome();
			((System.Windows.Forms.Timer) Driver.Field(welcome, "TimerClose")).Enabled = false;
			// BeginInvoke holds the button press until the welcome screen's message loop runs,
			// that is, after ShowDialog has started.
			welcome.Load += delegate { welcome.BeginInvoke(new MethodInvoker(delegate { Driver.Press(welcome, "btnRegister"); })); };
			captions = Driver.Watching(delegate { welcome.ShowDialog(); }, answer);
			Assert.AreEqual(new string[] {"Welcome", "Register", "Registration Failed"}, captions.ToArray());
			// Neither refusal wrote a registration key.
			Assert.IsNull(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"software\cysatia"));
		}
	}
}
