/*
 * Checks the building blocks the calculator relies on by calling them directly rather than through
 * forms: Integer parsing, printing and choice of base; the Fuctions math, statistics, fraction and
 * bitwise helpers; factorial overflow; settings written to a stream; code validation; and
 * DynaReg's keygen evaluation. A few tests still open forms or write the registry, and undo that
 * in finally blocks or through the form's own timer. The last test links frmRegister and
 * frmMain_Load to one registry path by reading the string literals the two methods load.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using NUnit.Framework;

namespace ObmeVia.Tests
{
	/// <summary>
	/// The rules the jobs rest on, part by part.
	/// </summary>
	[TestFixture]
	public class RuleTests
	{
		[Test]
		public void IntegerParsesAndPrintsInEachBase()
		{
			// 1010 in binary is 10, 17 in octal 15, 1F in hex 31, and an empty string parses as 0.
			Assert.AreEqual(10, new Integer("1010", Integer.NumericBase.Binary).UIntValue);
			Assert.AreEqual(15, new Integer("17", Integer.NumericBase.Octal).UIntValue);
			Assert.AreEqual(99, new Integer("99", Integer.NumericBase.Decimal).UIntValue);
			Assert.AreEqual(31, new Integer("1F", Integer.NumericBase.Hexadecimal).UIntValue);
			Assert.AreEqual(0, new Integer("", Integer.NumericBase.Hexadecimal).UIntValue);

			// ToString puts a base tag before the digits: 10 prints as "BIN: 1010", 8 as "OCT:
			// 10", 255 as "HEX: FF".
			Assert.AreEqual("BIN: 1010", new Integer(10, Integer.NumericBase.Binary).ToString());
			Assert.AreEqual("OCT: 10", new Integer(8, Integer.NumericBase.Octal).ToString());
			Assert.AreEqual("HEX: FF", new Integer(255, Integer.NumericBase.Hexadecimal).ToString());
			Assert.AreEqual("DEC: 0", new Integer(0, Integer.NumericBase.Decimal).ToString());
		}

		[Test]
		public void IntegerBaseAndConversion()
		{
			Integer hex = new Integer(1, Integer.NumericBase.Hexadecimal);
			Integer bin = new Integer(1, Integer.NumericBase.Binary);
			// Given two Integers, binary wins over hex; given one Integer and a plain string, the
			// Integer's base wins; two strings give decimal.
			Assert.AreEqual(Integer.NumericBase.Binary, Integer.GetBase(hex, bin));
			Assert.AreEqual(Integer.NumericBase.Hexadecimal, Integer.GetBase(hex, "5"));
			Assert.AreEqual(Integer.NumericBase.Decimal, Integer.GetBase("5", "5"));

			// A double 3.9 truncates to 3; an Integer keeps its own base over the one asked for;
			// "12" is read as decimal 12 even when octal is asked.
			Assert.AreEqual(3, Integer.GetInteger(3.9, Integer.NumericBase.Octal).UIntValue);
			Assert.AreEqual(Integer.NumericBase.Hexadecimal, Integer.GetInteger(hex, Integer.NumericBase.Octal).BaseValue);
			Assert.AreEqual(12, Integer.GetInteger("12", Integer.NumericBase.Octal).UIntValue);
		}

		[Test]
		public void FibAndStatistics()
		{
			Assert.AreEqual(1, Fuctions.Fib(1));
			Assert.AreEqual(1, Fuctions.Fib(2));
			Assert.AreEqual(55, Fuctions.Fib(10));

			// Median takes a comma-terminated list: 1, 2, 3, 4 gives (2+3)/2 = 2.5, 1, 3, 5 gives
			// 3, and an empty list gives NaN's text.
			Assert.AreEqual("2.5", Fuctions.Median("4,1,3,2,"));
			Assert.AreEqual("3", Fuctions.Median("5,1,3,"));
			Assert.AreEqual(double.NaN.ToString(), Fuctions.Median(""));
			// Variance divides by the count: (1+0+1)/3 = 2/3 for 1, 2, 3.
			Assert.AreEqual(2 / 3.0, Convert.ToDouble(Fuctions.Variance("1,2,3,")), 1e-12);
			Assert.AreEqual(Math.Sqrt(2 / 3.0), Convert.ToDouble(Fuctions.StandardDeviation("1,2,3,")), 1e-12);
		}

		[Test]
		public void FindFractionAndParts()
		{
			// The sign carries through, so -0.75 with seven tries becomes -3/4.
			Assert.AreEqual("-3/4=" + 0.75, Fuctions.FindFraction(-0.75, 7));
			// Six tries end on 3/3, but the closest seen, 2/3, is kept.
			Assert.AreEqual("2/3=" + 2 / 3.0, Fuctions.FindFraction(0.75, 6));
			// With no tries at all the result is 0/0, which prints NaN.
			Assert.AreEqual("0/0=" + double.NaN, Fuctions.FindFraction(0.75, 0));

			// Both parts go toward zero, so -2.7 splits into -2 and -0.7.
			Assert.AreEqual(-2, Fuctions.IntegerPart(-2.7));
			Assert.AreEqual(-0.7, Fuctions.FractionalPart(-2.7), 1e-12);
		}

		[Test]
		public void AngleFoldsLongitudesAcross180()
		{
			// Longitudes 170 and -170 differ by 340 when subtracted, but they lie only 20 degrees
			// apart across 180.
			Assert.AreEqual(Fuctions.Radians(20), Fuctions.AngleBetweenLocations(0, 170, 0, -170), 1e-9);
		}

		[Test]
		public void BitwiseOperationsUseAll64Bits()
		{
			// High bits are set so that any cut to 32 bits would show: F..1 AND 8..3 = 8..1, OR =
			// F..3, XOR = 7..2, and NOT F..1 = 0F..FE.
			Integer a = new Integer(0xF000000000000001, Integer.NumericBase.Hexadecimal);
			Integer b = new Integer(0x8000000000000003, Integer.NumericBase.Hexadecimal);
			Assert.AreEqual(0x8000000000000001, Fuctions.BitwiseAnd(a, b).UIntValue);
			Assert.AreEqual(0xF000000000000003, Fuctions.BitwiseOr(a, b).UIntValue);
			Assert.AreEqual(0x7000000000000002, Fuctions.BitwiseExclusive(a, b).UIntValue);
			Assert.AreEqual(0x0FFFFFFFFFFFFFFE, Fuctions.OnesComplement(a).UIntValue);
			// The twos complement of 1 wraps to ulong.MaxValue, while that of 0 stays 0.
			Assert.AreEqual(ulong.MaxValue, Fuctions.TwosComplement(new Integer(1, Integer.NumericBase.Decimal)).UIntValue);
			Assert.AreEqual(0, Fuctions.TwosComplement(new Integer(0, Integer.NumericBase.Decimal)).UIntValue);
			// ShiftLeft drops the top bit, 8..1 becoming 2; ShiftRight fills with zero, 8..0
			// becoming 4..0, and keeps the operand's base.
			Assert.AreEqual(2, Fuctions.ShiftLeft(new Integer(0x8000000000000001, Integer.NumericBase.Hexadecimal)).UIntValue);
			Assert.AreEqual(0x4000000000000000, Fuctions.ShiftRight(new Integer(0x8000000000000000, Integer.NumericBase.Hexadecimal)).UIntValue);
			Assert.AreEqual(Integer.NumericBase.Hexadecimal, Fuctions.ShiftRight(a).BaseValue);
		}

		[Test]
		public void FactorialOverflowsPast20()
		{
			// 20! = 2432902008176640000 fits below long.MaxValue, about 9.22e18; 21!, about
			// 5.1e19, does not.
			Assert.AreEqual(2432902008176640000, Driver.Call(typeof(frmMain), null, "Factorial", 20L));
			Exception thrown = null;
			try
			{
				Driver.Call(typeof(frmMain), null, "Factorial", 21L);
			}
			catch (Exception ex)
			{
				// Invoke wraps what the method throws in a TargetInvocationException, so the inner
				// exception is the one checked.
				thrown = ex is TargetInvocationException ? ex.InnerException : ex;
			}
			Assert.IsInstanceOf(typeof(OverflowException), thrown);
		}

		[Test]
		public void SettingsKeepMemoryThroughAStream()
		{
			UserSettings settings = new UserSettings();
			settings.Memory = "42";
			MemoryStream stream = new MemoryStream();
			UserSettings.Persist(settings, new XmlTextWriter(stream, Encoding.UTF8));
			// Reading from stream.ToArray gives a fresh stream positioned at its start, so Load
			// sees everything Persist wrote.
			UserSettings loaded = UserSettings.Load(new XmlTextReader(new MemoryStream(stream.ToArray())));
			Assert.AreEqual("42", loaded.Memory);

			File.Delete(Path.Combine(Path.GetDirectoryName(typeof(UserSettings).Assembly.Location), UserSettings.FILENAME));
			// With no file, Load gives settings whose memory is the empty string.
			Assert.AreEqual("", UserSettings.Load().Memory);
		}

		[Test]
		public void ValidateCodeRefusesWrongCodes()
		{
			Assert.IsFalse(Global.ValidateCode("12345", "Ann"));
			// An empty name is refused even with the code "0".
			Assert.IsFalse(Global.ValidateCode("0", ""));
		}

		[Test]
		public void GenCodeEvaluatesTheKeygenForEachCharacter()
		{
			// A keygen of the test's own: the sum of each character code times its index.
			Assert.IsNull(DynaReg.GenCode("", "c i * key +"));
			// For "ABC": 65*0 + 66*1 + 67*2 = 200, so each key is the previous one plus the code
			// times the index.
			Assert.AreEqual(((int) 'B' + 2 * (int) 'C').ToString(), DynaReg.GenCode("ABC", "c i * key +"));
			// == gives 1 when equal, else 0: this one counts the characters equal to 'A'.
			Assert.AreEqual("2", DynaReg.GenCode("ABA", "c 65 == key +"));
		}

		/// <summary>
		/// The welcome screen counts down from 9 and closes itself after a few seconds; a timer
		/// of the test's own closes it at 10 s if it has not.
		/// </summary>
		[Test]
		public void WelcomeCountsDownThenClosesItself()
		{
			frmWelcome welcome = new frmWelcome();
			ArrayList shown = new ArrayList();
			((System.Windows.Forms.Label) Driver.Field(welcome, "lblSeconds")).TextChanged += delegate(object sender, EventArgs e) { shown.Add(((System.Windows.Forms.Label) sender).Text); };
			System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer();
			limit.Interval = 10000;
			limit.Tick += delegate { limit.Stop(); welcome.Close(); };
			limit.Start();
			DateTime opened = DateTime.Now;
			welcome.ShowDialog();
			double seconds = (DateTime.Now - opened).TotalSeconds;
			limit.Dispose();
			welcome.Dispose();
			Assert.AreEqual("9", shown[0]);
			// ShowDialog blocks until the form closes; more than one second and under 9.5 s means
			// the form closed itself before the 10 s limit.
			Assert.IsTrue(seconds > 1 && seconds < 9.5, seconds.ToString());
		}

		[Test]
		public void LoadWithOwnerAndWrongStoredCodeOffersRegister()
		{
			Driver.SetRegistry("Ann", "12345");
			frmMain main = Driver.NewMain();
			try
			{
				// Load with an owner and a wrong stored code shows only the welcome screen and
				// keeps the Register item.
				ArrayList captions = Driver.Watching(delegate { Driver.Call(typeof(frmMain), main, "frmMain_Load", main, EventArgs.Empty); }, null);
				Assert.AreEqual(new string[] {"Welcome"}, captions.ToArray());
				Assert.AreEqual("Register", ((System.Windows.Forms.MenuItem) Driver.Field(main, "mniAbout")).MenuItems[0].Text);
			}
			finally
			{
				main.Dispose();
				Driver.ClearRegistry();
			}
		}

		/// <summary>
		/// A right code cannot be typed in a test, so the key frmRegister stores it under is read
		/// from the strings its handler loads, and must be the one frmMain_Load reads.
		/// </summary>
		[Test]
		public void RegistrationIsStoredUnderTheKeyThatLoadReads()
		{
			ArrayList stored = Strings(typeof(frmRegister), "btnRegister_Click");
			ArrayList read = Strings(typeof(frmMain), "frmMain_Load");
			// Load reads the path as one literal with a leading backslash, while the register
			// handler loads it as two literals.
			Assert.Contains(@"\software\cysatia", read);
			Assert.Contains(@"\software", stored);
			Assert.Contains("cysatia", stored);
		}

		private static ArrayList Strings(Type type, string method)
		{
			MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
			byte[] il = info.GetMethodBody().GetILAsByteArray();
			ArrayList strings = new ArrayList();
			// i + 4 < Length keeps all four token bytes inside the array; the token is read
			// little-endian from the byte after 0x72 and mapped back to its text by ResolveString.
			for (int i = 0; i + 4 < il.Length; i++)
			{
				// ldstr is 0x72 followed by a string token (0x70 in its top byte).
				if (il[i] == 0x72 && il[i + 4] == 0x70)
				{
					strings.Add(type.Module.ResolveString(BitConverter.ToInt32(il, i + 1)));
				}
			}
			return strings;
		}
	}
}
