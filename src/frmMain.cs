/*
 * A reverse-Polish calculator form. A text box holds the number being typed, and a list box acts
 * as the stack, with item 0 as the top. Nearly every operator handler first calls PushValueOnStack
 * to move pending text onto the stack. It then reads operands by selecting list indexes and
 * parsing the selected item's display text, and pushes or writes back the result. Values travel
 * through the list as display text: results from Fuctions are stored as objects but are read back
 * through their text. Main loads user settings before the form runs and saves them after it
 * closes, and the memory menu reads and writes the Memory value in those settings; on load a
 * registration code is checked against the device owner name, and an unregistered session gets a
 * Register menu item and a welcome dialog that a timer repeats.
 */
namespace ObmeVia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;

	public class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// All eleven digit and decimal-point buttons share btnZero_Click, which appends the
		/// clicked button's caption to txtEntry, so each button's Text is also the character it
		/// types.
		/// </summary>
		private System.Windows.Forms.Button btnOne;
		private System.Windows.Forms.Button btnZero;
		private System.Windows.Forms.Button btnDecimal;
		private System.Windows.Forms.Button btnTwo;
		private System.Windows.Forms.Button btnThree;
		private System.Windows.Forms.Button btnFour;
		private System.Windows.Forms.Button btnFive;
		private System.Windows.Forms.Button btnSix;
		private System.Windows.Forms.Button btnSeven;
		private System.Windows.Forms.Button btnEight;
		private System.Windows.Forms.Button btnNine;
		private System.Windows.Forms.Button btnDrop;
		private System.Windows.Forms.Button btnSwap;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnEnter;
		private System.Windows.Forms.Button btnChangeSign;
		private System.Windows.Forms.Button btnSquareRoot;
		private System.Windows.Forms.Button btnReciprocal;
		private System.Windows.Forms.Button btnSquare;
		private System.Windows.Forms.Button btnRaise;
		private System.Windows.Forms.Button btnPercent;
		private System.Windows.Forms.Button btnFactorial;
		private System.Windows.Forms.Button btnPie;
		private System.Windows.Forms.Button btnDivide;
		private System.Windows.Forms.Button btnMinus;
		private System.Windows.Forms.Button btnPlus;
		private System.Windows.Forms.Button btnMultiply;
		private System.Windows.Forms.Button btnBackSpace;
		private System.Windows.Forms.Button btnClearAll;
		/// <summary>
		/// The calculator stack: index 0 is the top, and operands are read back from each item's
		/// display text, not from the stored object.
		/// </summary>
		private System.Windows.Forms.ListBox lstVariables;
		/// <summary>
		/// Pending entry; it reaches the stack only when PushValueOnStack parses it as a double.
		/// </summary>
		private System.Windows.Forms.TextBox txtEntry;

		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuMathAbsolute;
		private System.Windows.Forms.MenuItem mnuFib;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnuMean;
		private System.Windows.Forms.MenuItem mnuMedian;
		private System.Windows.Forms.MenuItem mnuVariance;
		private System.Windows.Forms.MenuItem mnuStandardDeviation;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuSin;
		private System.Windows.Forms.MenuItem mnuCos;
		private System.Windows.Forms.MenuItem mnuTan;
		private System.Windows.Forms.MenuItem mnuASin;
		private System.Windows.Forms.MenuItem mnuACos;
		private System.Windows.Forms.MenuItem mnuATan;
		private System.Windows.Forms.MenuItem mnuCosh;
		private System.Windows.Forms.MenuItem mnuSinh;
		private System.Windows.Forms.MenuItem mnuTanh;
		private System.Windows.Forms.MenuItem mnuACosh;
		private System.Windows.Forms.MenuItem mnuASinh;
		private System.Windows.Forms.MenuItem mnuATanh;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnuRadians;
		private System.Windows.Forms.MenuItem mnuDegrees;
		private System.Windows.Forms.MenuItem mnuDMS2Decimal;
		private System.Windows.Forms.MenuItem mnuAngleBetweenLocations;
		private System.Windows.Forms.MenuItem mnuDistanceBetweenLocations;
		private System.Windows.Forms.MenuItem mnuLN;
		private System.Windows.Forms.MenuItem mnueToX;
		private System.Windows.Forms.MenuItem mnuEuler;
		private System.Windows.Forms.MenuItem mnuLog;
		private System.Windows.Forms.MenuItem mnuTenToX;
		private System.Windows.Forms.MenuItem mnuFindFraction;
		private System.Windows.Forms.MenuItem mnuRandom;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuSciNot;
		private System.Windows.Forms.MenuItem mnuIntegerPart;
		private System.Windows.Forms.MenuItem mnuFractionalPart;
		private System.Windows.Forms.MenuItem mnuRound;
		private System.Windows.Forms.MenuItem mnuFloor;
		private System.Windows.Forms.MenuItem mnuCeiling;
		private System.Windows.Forms.MenuItem mnuFormatMoney;
		private System.Windows.Forms.MenuItem mnuDateTimeNow;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem mnuDateTimeToday;
		private System.Windows.Forms.MenuItem mnuToUniversalTime;
		private System.Windows.Forms.MenuItem mnuToLocalTime;
		private System.Windows.Forms.MenuItem mnuDateTimeAddDays;
		private System.Windows.Forms.MenuItem mnuDateTimeSubtractDays;
		private System.Windows.Forms.MenuItem mnuTimeSpan;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem mnuIntegerToBinary;
		private System.Windows.Forms.MenuItem mnuIntegerToOctal;
		private System.Windows.Forms.MenuItem mnuIntegerToDecimal;
		private System.Windows.Forms.MenuItem mnuIntegerToHex;
		private System.Windows.Forms.MenuItem mnuIntegerBitwiseAnd;
		private System.Windows.Forms.MenuItem mnuIntegerBitwiseOr;
		private System.Windows.Forms.MenuItem mnuIntegerBitwiseExclusive;
		private System.Windows.Forms.MenuItem mnuIntegerOnesComplement;
		private System.Windows.Forms.MenuItem mnuIntegerTwosComplement;
		private System.Windows.Forms.MenuItem mnuIntegerShiftLeft;
		private System.Windows.Forms.MenuItem mnuIntegerShiftRight;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem mnuMemSave;
		private System.Windows.Forms.MenuItem mnuMemPlus;
		private System.Windows.Forms.MenuItem mnuMemRecall;
		private System.Windows.Forms.MenuItem mnuMemClear;
		private System.Windows.Forms.MenuItem mniAbout;
		/// <summary>
		/// Fires every 600000 ms (ten minutes) and is enabled from the start, so frmMain_Load must
		/// switch it off when the code validates.
		/// </summary>
		private System.Windows.Forms.Timer tmrRegister;

		private System.Windows.Forms.MainMenu mainMenu1;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuMathAbsolute = new System.Windows.Forms.MenuItem();
			this.mnuFib = new System.Windows.Forms.MenuItem();
			this.mnuLN = new System.Windows.Forms.MenuItem();
			this.mnueToX = new System.Windows.Forms.MenuItem();
			this.mnuEuler = new System.Windows.Forms.MenuItem();
			this.mnuLog = new System.Windows.Forms.MenuItem();
			this.mnuTenToX = new System.Windows.Forms.MenuItem();
			this.mnuFindFraction = new System.Windows.Forms.MenuItem();
			this.mnuRandom = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuMean = new System.Windows.Forms.MenuItem();
			this.mnuMedian = new System.Windows.Forms.MenuItem();
			this.mnuVariance = new System.Windows.Forms.MenuItem();
			this.mnuStandardDeviation = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuSin = new System.Windows.Forms.MenuItem();
			this.mnuCos = new System.Windows.Forms.MenuItem();
			this.mnuTan = new System.Windows.Forms.MenuItem();
			this.mnuASin = new System.Windows.Forms.MenuItem();
			this.mnuACos = new System.Windows.Forms.MenuItem();
			this.mnuATan = new System.Windows.Forms.MenuItem();
			this.mnuCosh = new System.Windows.Forms.MenuItem();
			this.mnuSinh = new System.Windows.Forms.MenuItem();
			this.mnuTanh = new System.Windows.Forms.MenuItem();
			this.mnuACosh = new System.Windows.Forms.MenuItem();
			this.mnuASinh = new System.Windows.Forms.MenuItem();
			this.mnuATanh = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuRadians = new System.Windows.Forms.MenuItem();
			this.mnuDegrees = new System.Windows.Forms.MenuItem();
			this.mnuDMS2Decimal = new System.Windows.Forms.MenuItem();
			this.mnuAngleBetweenLocations = new System.Windows.Forms.MenuItem();
			this.mnuDistanceBetweenLocations = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuSciNot = new System.Windows.Forms.MenuItem();
			this.mnuIntegerPart = new System.Windows.Forms.MenuItem();
			this.mnuFractionalPart = new System.Windows.Forms.MenuItem();
			this.mnuRound = new System.Windows.Forms.MenuItem();
			this.mnuFloor = new System.Windows.Forms.MenuItem();
			this.mnuCeiling = new System.Windows.Forms.MenuItem();
			this.mnuFormatMoney = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuDateTimeNow = new System.Windows.Forms.MenuItem();
			this.mnuDateTimeToday = new System.Windows.Forms.MenuItem();
			this.mnuToUniversalTime = new System.Windows.Forms.MenuItem();
			this.mnuToLocalTime = new System.Windows.Forms.MenuItem();
			this.mnuDateTimeAddDays = new System.Windows.Forms.MenuItem();
			this.mnuDateTimeSubtractDays = new System.Windows.Forms.MenuItem();
			this.mnuTimeSpan = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuIntegerToBinary = new System.Windows.Forms.MenuItem();
			this.mnuIntegerToOctal = new System.Windows.Forms.MenuItem();
			this.mnuIntegerToDecimal = new System.Windows.Forms.MenuItem();
			this.mnuIntegerToHex = new System.Windows.Forms.MenuItem();
			this.mnuIntegerBitwiseAnd = new System.Windows.Forms.MenuItem();
			this.mnuIntegerBitwiseOr = new System.Windows.Forms.MenuItem();
			this.mnuIntegerBitwiseExclusive = new System.Windows.Forms.MenuItem();
			this.mnuIntegerOnesComplement = new System.Windows.Forms.MenuItem();
			this.mnuIntegerTwosComplement = new System.Windows.Forms.MenuItem();
			this.mnuIntegerShiftLeft = new System.Windows.Forms.MenuItem();
			this.mnuIntegerShiftRight = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.mnuMemSave = new System.Windows.Forms.MenuItem();
			this.mnuMemPlus = new System.Windows.Forms.MenuItem();
			this.mnuMemRecall = new System.Windows.Forms.MenuItem();
			this.mnuMemClear = new System.Windows.Forms.MenuItem();
			this.mniAbout = new System.Windows.Forms.MenuItem();
			this.btnOne = new System.Windows.Forms.Button();
			this.btnZero = new System.Windows.Forms.Button();
			this.btnDecimal = new System.Windows.Forms.Button();
			this.btnTwo = new System.Windows.Forms.Button();
			this.btnThree = new System.Windows.Forms.Button();
			this.btnFour = new System.Windows.Forms.Button();
			this.btnFive = new System.Windows.Forms.Button();
			this.btnSix = new System.Windows.Forms.Button();
			this.btnSeven = new System.Windows.Forms.Button();
			this.btnEight = new System.Windows.Forms.Button();
			this.btnNine = new System.Windows.Forms.Button();
			this.btnDrop = new System.Windows.Forms.Button();
			this.btnSwap = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnEnter = new System.Windows.Forms.Button();
			this.btnChangeSign = new System.Windows.Forms.Button();
			this.btnSquareRoot = new System.Windows.Forms.Button();
			this.btnReciprocal = new System.Windows.Forms.Button();
			this.btnSquare = new System.Windows.Forms.Button();
			this.btnRaise = new System.Windows.Forms.Button();
			this.btnPercent = new System.Windows.Forms.Button();
			this.btnFactorial = new System.Windows.Forms.Button();
			this.btnPie = new System.Windows.Forms.Button();
			this.btnDivide = new System.Windows.Forms.Button();
			this.btnMinus = new System.Windows.Forms.Button();
			this.btnPlus = new System.Windows.Forms.Button();
			this.btnMultiply = new System.Windows.Forms.Button();
			this.btnBackSpace = new System.Windows.Forms.Button();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.lstVariables = new System.Windows.Forms.ListBox();
			this.txtEntry = new System.Windows.Forms.TextBox();
			this.tmrRegister = new System.Windows.Forms.Timer();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem9);
			this.mainMenu1.MenuItems.Add(this.mniAbout);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.menuItem2);
			this.menuItem1.MenuItems.Add(this.menuItem3);
			this.menuItem1.MenuItems.Add(this.menuItem4);
			this.menuItem1.MenuItems.Add(this.menuItem5);
			this.menuItem1.MenuItems.Add(this.menuItem6);
			this.menuItem1.MenuItems.Add(this.menuItem7);
			this.menuItem1.MenuItems.Add(this.menuItem8);
			this.menuItem1.Text = "Functions";
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.mnuMathAbsolute);
			this.menuItem2.MenuItems.Add(this.mnuFib);
			this.menuItem2.MenuItems.Add(this.mnuLN);
			this.menuItem2.MenuItems.Add(this.mnueToX);
			this.menuItem2.MenuItems.Add(this.mnuEuler);
			this.menuItem2.MenuItems.Add(this.mnuLog);
			this.menuItem2.MenuItems.Add(this.mnuTenToX);
			this.menuItem2.MenuItems.Add(this.mnuFindFraction);
			this.menuItem2.MenuItems.Add(this.mnuRandom);
			this.menuItem2.Text = "Math";
			// 
			// mnuMathAbsolute
			// 
			this.mnuMathAbsolute.Text = "Absolute Value";
			this.mnuMathAbsolute.Click += new System.EventHandler(this.mnuMathAbsolute_Click);
			// 
			// mnuFib
			// 
			this.mnuFib.Text = "Fib";
			this.mnuFib.Click += new System.EventHandler(this.mnuFib_Click);
			// 
			// mnuLN
			// 
			this.mnuLN.Text = "Natural Logarithm";
			this.mnuLN.Click += new System.EventHandler(this.mnuLN_Click);
			// 
			// mnueToX
			// 
			this.mnueToX.Text = "Inverse Natural Logarithm";
			this.mnueToX.Click += new System.EventHandler(this.mnueToX_Click);
			// 
			// mnuEuler
			// 
			this.mnuEuler.Text = "Euler\'s Constant";
			this.mnuEuler.Click += new System.EventHandler(this.mnuEuler_Click);
			// 
			// mnuLog
			// 
			this.mnuLog.Text = "Decimal Logarithm";
			this.mnuLog.Click += new System.EventHandler(this.mnuLog_Click);
			// 
			// mnuTenToX
			// 
			this.mnuTenToX.Text = "Inverse Decimal Logarithm";
			this.mnuTenToX.Click += new System.EventHandler(this.mnuTenToX_Click);
			// 
			// mnuFindFraction
			// 
			this.mnuFindFraction.Text = "Find Fraction";
			this.mnuFindFraction.Click += new System.EventHandler(this.mnuFindFraction_Click);
			// 
			// mnuRandom
			// 
			this.mnuRandom.Text = "Random";
			this.mnuRandom.Click += new System.EventHandler(this.mnuRandom_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.MenuItems.Add(this.mnuMean);
			this.menuItem3.MenuItems.Add(this.mnuMedian);
			this.menuItem3.MenuItems.Add(this.mnuVariance);
			this.menuItem3.MenuItems.Add(this.mnuStandardDeviation);
			this.menuItem3.Text = "Statistics";
			// 
			// mnuMean
			// 
			this.mnuMean.Text = "Mean";
			this.mnuMean.Click += new System.EventHandler(this.mnuMean_Click);
			// 
			// mnuMedian
			// 
			this.mnuMedian.Text = "Median";
			this.mnuMedian.Click += new System.EventHandler(this.mnuMedian_Click);
			// 
			// mnuVariance
			// 
			this.mnuVariance.Text = "Variance";
			this.mnuVariance.Click += new System.EventHandler(this.mnuVariance_Click);
			// 
			// mnuStandardDeviation
			// 
			this.mnuStandardDeviation.Text = "Standard Deviation";
			this.mnuStandardDeviation.Click += new System.EventHandler(this.mnuStandardDeviation_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.MenuItems.Add(this.mnuSin);
			this.menuItem4.MenuItems.Add(this.mnuCos);
			this.menuItem4.MenuItems.Add(this.mnuTan);
			this.menuItem4.MenuItems.Add(this.mnuASin);
			this.menuItem4.MenuItems.Add(this.mnuACos);
			this.menuItem4.MenuItems.Add(this.mnuATan);
			this.menuItem4.MenuItems.Add(this.mnuCosh);
			this.menuItem4.MenuItems.Add(this.mnuSinh);
			this.menuItem4.MenuItems.Add(this.mnuTanh);
			this.menuItem4.MenuItems.Add(this.mnuACosh);
			this.menuItem4.MenuItems.Add(this.mnuASinh);
			this.menuItem4.MenuItems.Add(this.mnuATanh);
			this.menuItem4.Text = "Trig";
			// 
			// mnuSin
			// 
			this.mnuSin.Text = "Sin";
			this.mnuSin.Click += new System.EventHandler(this.mnuSin_Click);
			// 
			// mnuCos
			// 
			this.mnuCos.Text = "Cos";
			this.mnuCos.Click += new System.EventHandler(this.mnuCos_Click);
			// 
			// mnuTan
			// 
			this.mnuTan.Text = "Tan";
			this.mnuTan.Click += new System.EventHandler(this.mnuTan_Click);
			// 
			// mnuASin
			// 
			this.mnuASin.Text = "ASin";
			this.mnuASin.Click += new System.EventHandler(this.mnuASin_Click);
			// 
			// mnuACos
			// 
			this.mnuACos.Text = "ACos";
			this.mnuACos.Click += new System.EventHandler(this.mnuACos_Click);
			// 
			// mnuATan
			// 
			this.mnuATan.Text = "ATan";
			this.mnuATan.Click += new System.EventHandler(this.mnuATan_Click);
			// 
			// mnuCosh
			// 
			this.mnuCosh.Text = "Cosh";
			this.mnuCosh.Click += new System.EventHandler(this.mnuCosh_Click);
			// 
			// mnuSinh
			// 
			this.mnuSinh.Text = "Sinh";
			this.mnuSinh.Click += new System.EventHandler(this.mnuSinh_Click);
			// 
			// mnuTanh
			// 
			this.mnuTanh.Text = "Tanh";
			this.mnuTanh.Click += new System.EventHandler(this.mnuTanh_Click);
			// 
			// mnuACosh
			// 
			this.mnuACosh.Text = "ACosh";
			this.mnuACosh.Click += new System.EventHandler(this.mnuACosh_Click);
			// 
			// mnuASinh
			// 
			this.mnuASinh.Text = "ASinh";
			this.mnuASinh.Click += new System.EventHandler(this.mnuASinh_Click);
			// 
			// mnuATanh
			// 
			this.mnuATanh.Text = "ATanh";
			this.mnuATanh.Click += new System.EventHandler(this.mnuATanh_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.MenuItems.Add(this.mnuRadians);
			this.menuItem5.MenuItems.Add(this.mnuDegrees);
			this.menuItem5.MenuItems.Add(this.mnuDMS2Decimal);
			this.menuItem5.MenuItems.Add(this.mnuAngleBetweenLocations);
			this.menuItem5.MenuItems.Add(this.mnuDistanceBetweenLocations);
			this.menuItem5.Text = "Angles";
			// 
			// mnuRadians
			// 
			this.mnuRadians.Text = "Radians";
			this.mnuRadians.Click += new System.EventHandler(this.mnuRadians_Click);
			// 
			// mnuDegrees
			// 
			this.mnuDegrees.Text = "Degrees";
			this.mnuDegrees.Click += new System.EventHandler(this.mnuDegrees_Click);
			// 
			// mnuDMS2Decimal
			// 
			this.mnuDMS2Decimal.Text = "DMS2Decimal";
			this.mnuDMS2Decimal.Click += new System.EventHandler(this.mnuDMS2Decimal_Click);
			// 
			// mnuAngleBetweenLocations
			// 
			this.mnuAngleBetweenLocations.Text = "Angle Between Locations";
			this.mnuAngleBetweenLocations.Click += new System.EventHandler(this.mnuAngleBetweenLocations_Click);
			// 
			// mnuDistanceBetweenLocations
			// 
			this.mnuDistanceBetweenLocations.Text = "Distance Between Locations";
			this.mnuDistanceBetweenLocations.Click += new System.EventHandler(this.mnuDistanceBetweenLocations_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.MenuItems.Add(this.mnuSciNot);
			this.menuItem6.MenuItems.Add(this.mnuIntegerPart);
			this.menuItem6.MenuItems.Add(this.mnuFractionalPart);
			this.menuItem6.MenuItems.Add(this.mnuRound);
			this.menuItem6.MenuItems.Add(this.mnuFloor);
			this.menuItem6.MenuItems.Add(this.mnuCeiling);
			this.menuItem6.MenuItems.Add(this.mnuFormatMoney);
			this.menuItem6.Text = "Main";
			// 
			// mnuSciNot
			// 
			this.mnuSciNot.Text = "SciNot";
			this.mnuSciNot.Click += new System.EventHandler(this.mnuSciNot_Click);
			// 
			// mnuIntegerPart
			// 
			this.mnuIntegerPart.Text = "Integer Part";
			this.mnuIntegerPart.Click += new System.EventHandler(this.mnuIntegerPart_Click);
			// 
			// mnuFractionalPart
			// 
			this.mnuFractionalPart.Text = "Fractional Part";
			this.mnuFractionalPart.Click += new System.EventHandler(this.mnuFractionalPart_Click);
			// 
			// mnuRound
			// 
			this.mnuRound.Text = "Round";
			this.mnuRound.Click += new System.EventHandler(this.mnuRound_Click);
			// 
			// mnuFloor
			// 
			this.mnuFloor.Text = "Floor";
			this.mnuFloor.Click += new System.EventHandler(this.mnuFloor_Click);
			// 
			// mnuCeiling
			// 
			this.mnuCeiling.Text = "Ceiling";
			this.mnuCeiling.Click += new System.EventHandler(this.mnuCeiling_Click);
			// 
			// mnuFormatMoney
			// 
			this.mnuFormatMoney.Text = "Format Money";
			this.mnuFormatMoney.Click += new System.EventHandler(this.mnuFormatMoney_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.MenuItems.Add(this.mnuDateTimeNow);
			this.menuItem7.MenuItems.Add(this.mnuDateTimeToday);
			this.menuItem7.MenuItems.Add(this.mnuToUniversalTime);
			this.menuItem7.MenuItems.Add(this.mnuToLocalTime);
			this.menuItem7.MenuItems.Add(this.mnuDateTimeAddDays);
			this.menuItem7.MenuItems.Add(this.mnuDateTimeSubtractDays);
			this.menuItem7.MenuItems.Add(this.mnuTimeSpan);
			this.menuItem7.Text = "Dates and Times";
			// 
			// mnuDateTimeNow
			// 
			this.mnuDateTimeNow.Text = "DateTime Now";
			this.mnuDateTimeNow.Click += new System.EventHandler(this.mnuDateTimeNow_Click);
			// 
			// mnuDateTimeToday
			// 
			this.mnuDateTimeToday.Text = "DateTime Today";
			this.mnuDateTimeToday.Click += new System.EventHandler(this.mnuDateTimeToday_Click);
			// 
			// mnuToUniversalTime
			// 
			this.mnuToUniversalTime.Text = "To Universal Time";
			this.mnuToUniversalTime.Click += new System.EventHandler(this.mnuToUniversalTime_Click);
			// 
			// mnuToLocalTime
			// 
			this.mnuToLocalTime.Text = "To Local Time";
			this.mnuToLocalTime.Click += new System.EventHandler(this.mnuToLocalTime_Click);
			// 
			// mnuDateTimeAddDays
			// 
			this.mnuDateTimeAddDays.Text = "DateTime Add Days";
			this.mnuDateTimeAddDays.Click += new System.EventHandler(this.mnuDateTimeAddDays_Click);
			// 
			// mnuDateTimeSubtractDays
			// 
			this.mnuDateTimeSubtractDays.Text = "DateTime Subtract Days";
			this.mnuDateTimeSubtractDays.Click += new System.EventHandler(this.mnuDateTimeSubtractDays_Click);
			// 
			// mnuTimeSpan
			// 
			this.mnuTimeSpan.Text = "Time Span";
			this.mnuTimeSpan.Click += new System.EventHandler(this.mnuTimeSpan_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.MenuItems.Add(this.mnuIntegerToBinary);
			this.menuItem8.MenuItems.Add(this.mnuIntegerToOctal);
			this.menuItem8.MenuItems.Add(this.mnuIntegerToDecimal);
			this.menuItem8.MenuItems.Add(this.mnuIntegerToHex);
			this.menuItem8.MenuItems.Add(this.mnuIntegerBitwiseAnd);
			this.menuItem8.MenuItems.Add(this.mnuIntegerBitwiseOr);
			this.menuItem8.MenuItems.Add(this.mnuIntegerBitwiseExclusive);
			this.menuItem8.MenuItems.Add(this.mnuIntegerOnesComplement);
			this.menuItem8.MenuItems.Add(this.mnuIntegerTwosComplement);
			this.menuItem8.MenuItems.Add(this.mnuIntegerShiftLeft);
			this.menuItem8.MenuItems.Add(this.mnuIntegerShiftRight);
			this.menuItem8.Text = "Computer Math";
			// 
			// mnuIntegerToBinary
			// 
			this.mnuIntegerToBinary.Text = "Integer To Binary";
			this.mnuIntegerToBinary.Click += new System.EventHandler(this.mnuIntegerToBinary_Click);
			// 
			// mnuIntegerToOctal
			// 
			this.mnuIntegerToOctal.Text = "Integer To Octal";
			this.mnuIntegerToOctal.Click += new System.EventHandler(this.mnuIntegerToOctal_Click);
			// 
			// mnuIntegerToDecimal
			// 
			this.mnuIntegerToDecimal.Text = "Integer To Decimal";
			this.mnuIntegerToDecimal.Click += new System.EventHandler(this.mnuIntegerToDecimal_Click);
			// 
			// mnuIntegerToHex
			// 
			this.mnuIntegerToHex.Text = "Integer To Hex";
			this.mnuIntegerToHex.Click += new System.EventHandler(this.mnuIntegerToHex_Click);
			// 
			// mnuIntegerBitwiseAnd
			// 
			this.mnuIntegerBitwiseAnd.Text = "Integer Bitwise And";
			this.mnuIntegerBitwiseAnd.Click += new System.EventHandler(this.mnuIntegerBitwiseAnd_Click);
			// 
			// mnuIntegerBitwiseOr
			// 
			this.mnuIntegerBitwiseOr.Text = "Integer Bitwise Or";
			this.mnuIntegerBitwiseOr.Click += new System.EventHandler(this.mnuIntegerBitwiseOr_Click);
			// 
			// mnuIntegerBitwiseExclusive
			// 
			this.mnuIntegerBitwiseExclusive.Text = "Integer Bitwise Exclusive";
			this.mnuIntegerBitwiseExclusive.Click += new System.EventHandler(this.mnuIntegerBitwiseExclusive_Click);
			// 
			// mnuIntegerOnesComplement
			// 
			this.mnuIntegerOnesComplement.Text = "Integer One\'s Complement";
			this.mnuIntegerOnesComplement.Click += new System.EventHandler(this.mnuIntegerOnesComplement_Click);
			// 
			// mnuIntegerTwosComplement
			// 
			this.mnuIntegerTwosComplement.Text = "Integer Two\'s Complement";
			this.mnuIntegerTwosComplement.Click += new System.EventHandler(this.mnuIntegerTwosComplement_Click);
			// 
			// mnuIntegerShiftLeft
			// 
			this.mnuIntegerShiftLeft.Text = "Integer Shift Left";
			this.mnuIntegerShiftLeft.Click += new System.EventHandler(this.mnuIntegerShiftLeft_Click);
			// 
			// mnuIntegerShiftRight
			// 
			this.mnuIntegerShiftRight.Text = "Integer Shift Right";
			this.mnuIntegerShiftRight.Click += new System.EventHandler(this.mnuIntegerShiftRight_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.MenuItems.Add(this.mnuMemSave);
			this.menuItem9.MenuItems.Add(this.mnuMemPlus);
			this.menuItem9.MenuItems.Add(this.mnuMemRecall);
			this.menuItem9.MenuItems.Add(this.mnuMemClear);
			this.menuItem9.Text = "Memory";
			// 
			// mnuMemSave
			// 
			this.mnuMemSave.Text = "Memory(Save)";
			this.mnuMemSave.Click += new System.EventHandler(this.mnuMemSave_Click);
			// 
			// mnuMemPlus
			// 
			this.mnuMemPlus.Text = "Memory(Plus)";
			this.mnuMemPlus.Click += new System.EventHandler(this.mnuMemPlus_Click);
			// 
			// mnuMemRecall
			// 
			this.mnuMemRecall.Text = "Memory Recall";
			this.mnuMemRecall.Click += new System.EventHandler(this.mnuMemRecall_Click);
			// 
			// mnuMemClear
			// 
			this.mnuMemClear.Text = "Memory Clear";
			this.mnuMemClear.Click += new System.EventHandler(this.mnuMemClear_Click);
			// 
			// mniAbout
			// 
			this.mniAbout.Text = "About";
			this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
			// 
			// btnOne
			// 
			this.btnOne.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnOne.Location = new System.Drawing.Point(24, 216);
			this.btnOne.Size = new System.Drawing.Size(32, 23);
			this.btnOne.Text = "1";
			this.btnOne.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnZero
			// 
			this.btnZero.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnZero.Location = new System.Drawing.Point(24, 240);
			this.btnZero.Size = new System.Drawing.Size(32, 23);
			this.btnZero.Text = "0";
			this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnDecimal
			// 
			this.btnDecimal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnDecimal.Location = new System.Drawing.Point(60, 240);
			this.btnDecimal.Size = new System.Drawing.Size(32, 23);
			this.btnDecimal.Text = ".";
			this.btnDecimal.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnTwo
			// 
			this.btnTwo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnTwo.Location = new System.Drawing.Point(60, 216);
			this.btnTwo.Size = new System.Drawing.Size(32, 23);
			this.btnTwo.Text = "2";
			this.btnTwo.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnThree
			// 
			this.btnThree.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnThree.Location = new System.Drawing.Point(96, 216);
			this.btnThree.Size = new System.Drawing.Size(32, 23);
			this.btnThree.Text = "3";
			this.btnThree.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnFour
			// 
			this.btnFour.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnFour.Location = new System.Drawing.Point(24, 192);
			this.btnFour.Size = new System.Drawing.Size(32, 23);
			this.btnFour.Text = "4";
			this.btnFour.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnFive
			// 
			this.btnFive.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnFive.Location = new System.Drawing.Point(60, 192);
			this.btnFive.Size = new System.Drawing.Size(32, 23);
			this.btnFive.Text = "5";
			this.btnFive.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnSix
			// 
			this.btnSix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnSix.Location = new System.Drawing.Point(96, 192);
			this.btnSix.Size = new System.Drawing.Size(32, 23);
			this.btnSix.Text = "6";
			this.btnSix.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnSeven
			// 
			this.btnSeven.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnSeven.Location = new System.Drawing.Point(24, 168);
			this.btnSeven.Size = new System.Drawing.Size(32, 23);
			this.btnSeven.Text = "7";
			this.btnSeven.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnEight
			// 
			this.btnEight.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnEight.Location = new System.Drawing.Point(60, 168);
			this.btnEight.Size = new System.Drawing.Size(32, 23);
			this.btnEight.Text = "8";
			this.btnEight.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnNine
			// 
			this.btnNine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnNine.Location = new System.Drawing.Point(96, 168);
			this.btnNine.Size = new System.Drawing.Size(32, 23);
			this.btnNine.Text = "9";
			this.btnNine.Click += new System.EventHandler(this.btnZero_Click);
			// 
			// btnDrop
			// 
			this.btnDrop.Location = new System.Drawing.Point(20, 96);
			this.btnDrop.Size = new System.Drawing.Size(62, 23);
			this.btnDrop.Text = "Drop";
			this.btnDrop.Click += new System.EventHandler(this.btnDrop_Click);
			// 
			// btnSwap
			// 
			this.btnSwap.Location = new System.Drawing.Point(88, 96);
			this.btnSwap.Size = new System.Drawing.Size(62, 23);
			this.btnSwap.Text = "Swap";
			this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(156, 96);
			this.btnClear.Size = new System.Drawing.Size(62, 23);
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnEnter
			// 
			this.btnEnter.Location = new System.Drawing.Point(20, 144);
			this.btnEnter.Size = new System.Drawing.Size(62, 23);
			this.btnEnter.Text = "Enter";
			this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
			// 
			// btnChangeSign
			// 
			this.btnChangeSign.Location = new System.Drawing.Point(20, 120);
			this.btnChangeSign.Size = new System.Drawing.Size(62, 23);
			this.btnChangeSign.Text = "Ch Sign";
			this.btnChangeSign.Click += new System.EventHandler(this.btnChangeSign_Click);
			// 
			// btnSquareRoot
			// 
			this.btnSquareRoot.Location = new System.Drawing.Point(88, 120);
			this.btnSquareRoot.Size = new System.Drawing.Size(62, 23);
			this.btnSquareRoot.Text = "Sqrt";
			this.btnSquareRoot.Click += new System.EventHandler(this.btnSquareRoot_Click);
			// 
			// btnReciprocal
			// 
			this.btnReciprocal.Location = new System.Drawing.Point(88, 144);
			this.btnReciprocal.Size = new System.Drawing.Size(62, 23);
			this.btnReciprocal.Text = "Recip";
			this.btnReciprocal.Click += new System.EventHandler(this.btnReciprocal_Click);
			// 
			// btnSquare
			// 
			this.btnSquare.Location = new System.Drawing.Point(156, 144);
			this.btnSquare.Size = new System.Drawing.Size(62, 23);
			this.btnSquare.Text = "X^2";
			this.btnSquare.Click += new System.EventHandler(this.btnSquare_Click);
			// 
			// btnRaise
			// 
			this.btnRaise.Location = new System.Drawing.Point(172, 168);
			this.btnRaise.Size = new System.Drawing.Size(44, 23);
			this.btnRaise.Text = "Y^X";
			this.btnRaise.Click += new System.EventHandler(this.btnRaise_Click);
			// 
			// btnPercent
			// 
			this.btnPercent.Location = new System.Drawing.Point(172, 192);
			this.btnPercent.Size = new System.Drawing.Size(44, 23);
			this.btnPercent.Text = "%";
			this.btnPercent.Click += new System.EventHandler(this.btnPercent_Click);
			// 
			// btnFactorial
			// 
			this.btnFactorial.Location = new System.Drawing.Point(172, 216);
			this.btnFactorial.Size = new System.Drawing.Size(44, 23);
			this.btnFactorial.Text = "n!";
			this.btnFactorial.Click += new System.EventHandler(this.btnFactorial_Click);
			// 
			// btnPie
			// 
			this.btnPie.Location = new System.Drawing.Point(172, 240);
			this.btnPie.Size = new System.Drawing.Size(44, 23);
			this.btnPie.Text = "Pi";
			this.btnPie.Click += new System.EventHandler(this.btnPie_Click);
			// 
			// btnDivide
			// 
			this.btnDivide.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnDivide.Location = new System.Drawing.Point(132, 168);
			this.btnDivide.Size = new System.Drawing.Size(32, 23);
			this.btnDivide.Text = "/";
			this.btnDivide.Click += new System.EventHandler(this.btnDivide_Click);
			// 
			// btnMinus
			// 
			this.btnMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnMinus.Location = new System.Drawing.Point(132, 216);
			this.btnMinus.Size = new System.Drawing.Size(32, 23);
			this.btnMinus.Text = "-";
			this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
			// 
			// btnPlus
			// 
			this.btnPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnPlus.Location = new System.Drawing.Point(132, 240);
			this.btnPlus.Size = new System.Drawing.Size(32, 23);
			this.btnPlus.Text = "+";
			this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
			// 
			// btnMultiply
			// 
			this.btnMultiply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnMultiply.Location = new System.Drawing.Point(132, 192);
			this.btnMultiply.Size = new System.Drawing.Size(32, 23);
			this.btnMultiply.Text = "*";
			this.btnMultiply.Click += new System.EventHandler(this.btnMultiply_Click);
			// 
			// btnBackSpace
			// 
			this.btnBackSpace.Location = new System.Drawing.Point(96, 240);
			this.btnBackSpace.Size = new System.Drawing.Size(32, 23);
			this.btnBackSpace.Text = "<<";
			this.btnBackSpace.Click += new System.EventHandler(this.btnBackSpace_Click);
			// 
			// btnClearAll
			// 
			this.btnClearAll.Location = new System.Drawing.Point(156, 120);
			this.btnClearAll.Size = new System.Drawing.Size(62, 23);
			this.btnClearAll.Text = "Clear All";
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// lstVariables
			// 
			this.lstVariables.Location = new System.Drawing.Point(20, 32);
			this.lstVariables.Size = new System.Drawing.Size(200, 58);
			// 
			// txtEntry
			// 
			this.txtEntry.Location = new System.Drawing.Point(20, 4);
			this.txtEntry.Size = new System.Drawing.Size(200, 22);
			this.txtEntry.Text = "";
			// 
			// tmrRegister
			// 
			this.tmrRegister.Enabled = true;
			this.tmrRegister.Interval = 600000;
			this.tmrRegister.Tick += new System.EventHandler(this.tmrRegister_Tick);
			// 
			// frmMain
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.txtEntry);
			this.Controls.Add(this.lstVariables);
			this.Controls.Add(this.btnBackSpace);
			this.Controls.Add(this.btnMultiply);
			this.Controls.Add(this.btnPlus);
			this.Controls.Add(this.btnMinus);
			this.Controls.Add(this.btnDivide);
			this.Controls.Add(this.btnPie);
			this.Controls.Add(this.btnFactorial);
			this.Controls.Add(this.btnPercent);
			this.Controls.Add(this.btnRaise);
			this.Controls.Add(this.btnSquare);
			this.Controls.Add(this.btnReciprocal);
			this.Controls.Add(this.btnSquareRoot);
			this.Controls.Add(this.btnChangeSign);
			this.Controls.Add(this.btnEnter);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnSwap);
			this.Controls.Add(this.btnDrop);
			this.Controls.Add(this.btnNine);
			this.Controls.Add(this.btnEight);
			this.Controls.Add(this.btnSeven);
			this.Controls.Add(this.btnSix);
			this.Controls.Add(this.btnFive);
			this.Controls.Add(this.btnFour);
			this.Controls.Add(this.btnThree);
			this.Controls.Add(this.btnTwo);
			this.Controls.Add(this.btnDecimal);
			this.Controls.Add(this.btnZero);
			this.Controls.Add(this.btnOne);
			this.Controls.Add(this.btnClearAll);
			this.Menu = this.mainMenu1;
			this.Text = "NeoCalculator";
			this.Load += new System.EventHandler(this.frmMain_Load);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>

		static void Main() 
		{
			// Settings must be loaded before the form exists, because the memory handlers read and
			// write Global.GlobalUserSettings.Memory.
			Global.GlobalUserSettings = UserSettings.Load();
			// Blocks until the main form closes, so the save below runs only after the session
			// ends.
			Application.Run(new frmMain());
			// Writing the settings back is what lets the Memory value survive into the next run.
			Global.GlobalUserSettings.PersistMe();
		}

		/// <summary>
		/// Load the application.
		/// </summary>
		/// <param name="sender">
		/// The source for the event.
		/// </param>
		/// <param name="e">
		/// Event args for the event.
		/// </param>

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			//
			// Here we determine if we have a valid code in the registry.
			// The code is read from hkey_current_user\software\cysatia\registrationcodeultracalc
			// (a string entry) and validated against the device owner name.
			//
			// If the code is not valid, a Register menu item is added
			// under About and the welcome screen is shown.

			OpenNETCF.Win32.RegistryKey hkcu = null;
			// The defaults below stay in place for any value not read before an exception jumps to
			// the empty catch.
			OpenNETCF.Win32.RegistryKey rk = null;
			// Default code used when no stored registration value is found.
			string code = "000" ;
			// Owner name built character by character below; it stays empty if the owner record
			// cannot be read.
			string m = "";

			hkcu = OpenNETCF.Win32.Registry.CurrentUser;

			if(hkcu != null)
			{
				try
				{
					// Get the registered key code if it exists with owner name

					rk = hkcu.OpenSubKey(@"\software\cysatia", false);
					// GetValue's second argument is returned when the named value is absent, so a
					// missing entry gives the same "000" as the initial default.
					code = (string) rk.GetValue("RegistrationCodeUltraCalc","000");
					rk.Close();
				
						// The owner name is read from the device's owner record, not typed by the
						// user.
						rk =  hkcu.OpenSubKey(@"\ControlPanel\Owner", false);


						// The Owner value is read as a raw byte array, not a string, and is
						// decoded as UTF-16 on the next line.
						byte[] n = (byte[])rk.GetValue("Owner") ;
						// GetUpperBound(0) is the array length minus one, so the last byte of the
						// buffer is not passed to the decoder.
						string s = Encoding.Unicode.GetString(n,0,n.GetUpperBound(0));
						rk.Close();

					// Characters are copied only up to the first NUL, so anything stored after a
					// terminator is not part of the name compared with the code.
					foreach (char c in s) 
					{
						if (c == 0) break;
						m += c;
					}
				}
				catch (Exception)
				{
				}

				// This check runs even when a read failed, using the defaults. That case counts as
				// unregistered, since no code validates against an empty owner name.
				if (!Global.ValidateCode(code,m))
				{
					// Not registered, so offer a Register menu item

					MenuItem mnuRegister = new MenuItem();

					// This item is created at runtime, so it exists only in sessions where the
					// check failed.
					mnuRegister.Text = "Register";
					mnuRegister.Click += new System.EventHandler(this.mniRegister_Click);

					// Added as a child of the About menu.
					mniAbout.MenuItems.Add(mnuRegister);
				
					frmWelcome fWelcome = new frmWelcome();

					// Shown modally during Load, so the main window waits until the welcome dialog
					// is closed.
					fWelcome.ShowDialog();
				}
				else
				{
					// tmrRegister_Tick reads this flag; while it is false the welcome dialog is
					// shown again on each tick.
					Global.isRegistered = true;
					// Stopping the timer here means a registered session never sees the periodic
					// welcome dialog.
					tmrRegister.Enabled = false;
				}
			}
		}
		#region reverse polish
		/// <summary>
		/// Opens the registration dialog modally; this handler itself does not change
		/// Global.isRegistered or the menu.
		/// </summary>
		private void mniRegister_Click(object sender, System.EventArgs e)
		{
			frmRegister fRegister = new frmRegister();

			fRegister.ShowDialog();
		}

		/// <summary>
		/// Takes values from the text box, adds them to the front
		/// of the list box, and removes values from the text box.
		/// </summary>

		public void PushValueOnStack()
		{
			// Works on the trimmed entry, so text made only of spaces counts as empty and pushes
			// nothing.
			string s = "";
			bool error = false;
			
			s = txtEntry.Text.Trim();

			// With an empty entry nothing is pushed but the box is still cleared, so operators can
			// run on the stack alone.
			if (s.Length > 0)
			{
				// Add the value to the front of the list box.  If there is an exception, it is
				// because the user input to the text box was not a number.
		
				try
				{
					// Let's first make sure that the value is parseable as a double
					double d = double.Parse(s);
					// The parsed double is pushed, not the typed text, so the list shows the
					// number's own formatting; for example "1e3" goes on the stack as 1000.
					PushObjectOnStack(d);
				}
				catch
				{
					// On a parse failure the typed text is kept in the box so it can be corrected,
					// and the stack is left as it was.
					MessageBox.Show("Invalid value:  " + s, "Warning", MessageBoxButtons.OK, 
						MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

					error = true;
				}
			}

			// remove all information from the text box

			if(error == false)
			{
				// Cleared only after a successful push, or when there was nothing to push.
				txtEntry.Text = "";
			}
		}

		/// <summary>
		/// Adds a value to the front of the list box, keeping
		/// the values already on it below.
		/// </summary>

		public void PushObjectOnStack(object value)
		{
			// Collects the display text of every item, top first; selecting each index in turn is
			// how the text is read, so the selection ends on the last item.
			string s = "";

			// Example: with stack [3, 2] and value 5, s becomes "3\n2\n", the split gives "3", "2"
			// and an empty piece, and the list is rebuilt as 5, "3", "2".
			for (int i = 0; i < this.lstVariables.Items.Count; i++)
			{
				this.lstVariables.SelectedIndex = i;

				// Items whose text is blank or only spaces are left out of s, so they disappear
				// from the rebuilt stack.
				if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
			}

			// Existing items are rebuilt from their display text joined with line breaks, which no
			// item's text holds, so an item with commas such as formatted money stays one item.
			// Only the newly pushed value keeps its own type; the items below it are added back as
			// strings.
			string[] d = s.Split(new Char[] {'\n'});

			this.lstVariables.Items.Clear();
			// The new value goes in first so that it becomes index 0, the top.
			this.lstVariables.Items.Add(value);

			foreach (string v in d)
			{
				// Empty pieces are skipped. This covers the trailing line break and any blank entries.
				if (v.Trim(' ') != "")
				{
					this.lstVariables.Items.Add(v);
				}
			}
		}
		#endregion
		#region Math Functions

		/// <summary>
		/// Takes one long integer as an argument and returns the 
		/// factorial of that number.
		/// </summary>
		/// <param name="n">
		/// The long integer to be factorised.
		/// </param>
		/// <returns>
		/// The long integer that is the factorial of n.
		/// </returns>

		private static long Factorial(long n)
		{
			// Stays 1 when n is 0, 1 or negative, since the multiply below runs only for n greater
			// than 1.
			long result = 1;

			// Factorial only applies to positive integers.

			// 20! fits in a long, but 21! does not, so a larger n throws OverflowException at once
			// and the caller reports that as overflow. A large n would otherwise recurse all the
			// way down, and overflow the call stack, before any multiply could be checked.
			if (n > 20)
			{
				throw new OverflowException();
			}

			// Example: Factorial(3) gives 3 * Factorial(2) = 3 * 2 * Factorial(1) = 6.
			if (n > 1)
			{	
				// With n at most 20 the product always fits in a long; the checked multiply stays
				// as a guard.
				result = checked(n * Factorial(n - 1));
			}

			// The caller passes only values of 1 or more, so every return that reaches the stack
			// is at least 1.
			return result;
		}

		#endregion
		#region Events
		/// <summary>
		/// Appends the caption without checking it, so two decimal points can be typed; whether the
		/// entry is a valid number is decided only by double.Parse when it is pushed.
		/// </summary>
		private void DigitButtonClick(Button B)
		{
			txtEntry.Text += B.Text;
		}

		/// <summary>
		/// Shared by the eleven digit and decimal-point buttons; sender is the clicked button,
		/// whose caption is the character to add.
		/// </summary>
		private void btnZero_Click(object sender, System.EventArgs e)
		{
			DigitButtonClick((Button) sender);
		}

		/// <summary>
		/// Deletes the last typed character; an empty entry is left alone.
		/// </summary>
		private void btnBackSpace_Click(object sender, System.EventArgs e)
		{
			string s = txtEntry.Text;

			if (s.Length > 0)
			{
				txtEntry.Text = s.Substring(0, txtEntry.Text.Length - 1);
			}
		}

		/// <summary>
		/// With text typed, Enter pushes it. With an empty entry it duplicates the top item, so a
		/// stack of [4] becomes 4 over "4".
		/// </summary>
		private void btnEnter_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (txtEntry.Text.Trim().Length > 0)
				{
					PushValueOnStack();
				}
				else
				{
					// On an empty stack Items[0] throws and the empty catch ignores it, so Enter
					// then does nothing.
					PushObjectOnStack(lstVariables.Items[0]);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pattern shared by the binary operators: the top (index 0) is the right operand x1 and
		/// the item below it is the left operand x2.
		/// </summary>
		private void btnDivide_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				// If fewer than two items exist or a text does not parse, the exception comes
				// before any removal, so the stack keeps its operands.
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double x2 = Convert.ToDouble(this.lstVariables.Text);

				// Example: typing 10, Enter, 4 and then / gives 10 / 4 = 2.5. Dividing by zero
				// yields an infinity rather than an exception, and that value is pushed.
				double result = x2 / x1;

				// Both removals use index 0 because the second operand moves up to index 0 once
				// the first is removed.
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same two-operand pattern as divide; the order of the factors does not change the result.
		/// </summary>
		private void btnMultiply_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double x2 = Convert.ToDouble(this.lstVariables.Text);

				double result = x2 * x1;

				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Example: 10, Enter, 4 and then - gives x2 - x1 = 6; the order matters here as it does
		/// for divide.
		/// </summary>
		private void btnMinus_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double x2 = Convert.ToDouble(this.lstVariables.Text);

				double result = x2 - x1;

				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same two-operand pattern; both operands are replaced by their sum.
		/// </summary>
		private void btnPlus_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double x2 = Convert.ToDouble(this.lstVariables.Text);

				double result = x2 + x1;

				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The lower item is the base and the top is the exponent: 2, Enter, 3 and then Y^X gives
		/// Math.Pow(2, 3) = 8.
		/// </summary>
		private void btnRaise_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double x2 = Convert.ToDouble(this.lstVariables.Text);

				double result = Math.Pow(x2, x1);

				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// One-operand operator: the top is replaced by itself divided by 100, so 25 becomes 0.25.
		/// </summary>
		private void btnPercent_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text) / 100;

				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(x1);
			}
			catch
			{
			}
		}

		private void btnFactorial_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);
				// The cast truncates toward zero, so 5.9 is treated as 5 and gives 120.
				long result = (long) x1;

				// Values that truncate below 1 (such as 0.5, 0 or negatives) only show the notice,
				// and the stack is left as it was.
				if (result >= 1)
				{
					// The argument is removed only after the factorial is computed. If the
					// factorial overflows, the argument stays and the catch shows the overflow
					// message.
					long result1 = Factorial(result);
					
					this.lstVariables.Items.RemoveAt(0);
					
					this.PushObjectOnStack(result1);
				}
				else
				{
					MessageBox.Show("Argument to n! must be >= 1", 
						"Notice", MessageBoxButtons.OK, MessageBoxIcon.Hand, 
						MessageBoxDefaultButton.Button1);
				}

			}
			catch
			{
				// Every exception in the try reaches this message, including an empty stack or a
				// top item that does not parse, not only an overflow from Factorial.
				MessageBox.Show("Numeric Overflow Occured Try a Different Value", "Warning", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The pending entry is pushed first so that it ends up just below pi.
		/// </summary>
		private void btnPie_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			PushObjectOnStack(Math.PI);
		}

		/// <summary>
		/// Replaces the top with 1 / x1; 4 gives 0.25, and 0 gives a double infinity instead of an
		/// exception.
		/// </summary>
		private void btnReciprocal_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(1 / x1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with its square, e.g. 3 becomes 9.
		/// </summary>
		private void btnSquare_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(x1 * x1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with its negation; it works on the stack, not on the text still being
		/// typed, which is pushed first.
		/// </summary>
		private void btnChangeSign_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(-x1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Math.Sqrt of a negative value returns NaN rather than throwing, so NaN is pushed in that
		/// case.
		/// </summary>
		private void btnSquareRoot_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x1 = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items.RemoveAt(0);
				this.PushObjectOnStack(Math.Sqrt(x1));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Empties both the entry and the whole stack without pushing anything first.
		/// </summary>
		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			txtEntry.Text = "";
			lstVariables.Items.Clear();
		}

		/// <summary>
		/// Any typed text is pushed and then removed at once, so Drop with a pending entry discards
		/// only that entry: [3, 2] with "7" typed stays [3, 2].
		/// </summary>
		private void btnDrop_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.Items.RemoveAt(0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Exchanges the top two items using their display text, without parsing, so items of any
		/// kind (dates, formatted money) can be swapped; both come back as strings.
		/// </summary>
		private void btnSwap_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				object x = this.lstVariables.Text;

				this.lstVariables.SelectedIndex = 1;
				// With fewer than two items this selection throws before either write, so the
				// stack is left unchanged.
				object y = this.lstVariables.Text;

				this.lstVariables.Items[0] = y;
				this.lstVariables.Items[1] = x;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears only the pending entry; the stack is untouched.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			txtEntry.Text = "";
		}
		#endregion
		#region Math	
		/// <summary>
		/// Pattern for the one-operand menu functions: the top is parsed and replaced in place
		/// through Items[0], so the stack depth stays the same.
		/// </summary>
		private void mnuMathAbsolute_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.AbsoluteValue(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Convert.ToInt32 on the text accepts only whole-number text such as "10"; text like "5.5"
		/// throws and the stack is left as it was.
		/// </summary>
		private void mnuFib_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				int x = Convert.ToInt32(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Fib(x);
			}
			catch
			{
			}
		}
		#endregion
		#region Statistics	
		/// <summary>
		/// Joins every non-blank item with a comma (for example [3, "2", "1"] gives "3,2,1," with a
		/// trailing comma) and hands the string to Fuctions.Mean.
		/// </summary>
		private void mnuMean_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + ",";}
				}

				string result = Fuctions.Mean(s);
				// The whole stack, not just two operands, is replaced by the single result string.
				lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as Mean: all items go into one comma-joined string and the stack collapses to the
		/// median.
		/// </summary>
		private void mnuMedian_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + ",";}
				}

				string result = Fuctions.Median(s);
				lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same comma-joined input as Mean; the stack is replaced by the variance string.
		/// </summary>
		private void mnuVariance_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")				{s = s + lstVariables.Text + ",";}
				}

				string result = Fuctions.Variance(s);
				lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same comma-joined input; the stack is replaced by the standard deviation string.
		/// </summary>
		private void mnuStandardDeviation_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")				{s = s + lstVariables.Text + ",";}
				}

				string result = Fuctions.StandardDeviation(s);
				lstVariables.Items.Clear();
				
				this.lstVariables.Items.Add(result);
			}
			catch
			{
			}
		}
		#endregion
		#region Trigonometry
		/// <summary>
		/// Replaces the top with Fuctions.Sin of it; the stack depth is unchanged.
		/// </summary>
		private void mnuSin_Click(object sender, System.EventArgs e)
		{	
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Sin(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Cos of it in place.
		/// </summary>
		private void mnuCos_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Cos(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Tan of it in place.
		/// </summary>
		private void mnuTan_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Tan(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.ASin of it in place.
		/// </summary>
		private void mnuASin_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ASin(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.ACos of it in place.
		/// </summary>
		private void mnuACos_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ACos(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.ATan of it in place.
		/// </summary>
		private void mnuATan_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ATan(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Cosh of it in place.
		/// </summary>
		private void mnuCosh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Cosh(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Sinh of it in place.
		/// </summary>
		private void mnuSinh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Sinh(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Tanh of it in place.
		/// </summary>
		private void mnuTanh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Tanh(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.ACosh of it in place.
		/// </summary>
		private void mnuACosh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ACosh(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.ASinh of it in place.
		/// </summary>
		private void mnuASinh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ASinh(x);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Replaces the top with Fuctions.ATanh of it in place.
		/// </summary>
		private void mnuATanh_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.ATanh(x);
			}
			catch
			{
			}
		}
		#endregion
		#region Main
		private void mnuSciNot_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				// Unlike most two-operand handlers, the lower item becomes the first argument:
				// with stack [3, "1.5"] the call is SciNot(1.5, 3).
				this.lstVariables.SelectedIndex = 1;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 0;
				double y = Convert.ToDouble(this.lstVariables.Text);
				
				// The result is written over the top before the lower operand is removed, so if
				// SciNot throws, both operands remain.
				this.lstVariables.Items[0] = Fuctions.SciNot(x,y);
				this.lstVariables.Items.RemoveAt(1);
			}
			catch
			{
			}
		}
		#endregion
		#region Angles
		/// <summary>
		/// Replaces the top with Fuctions.Radians of it in place.
		/// </summary>
		private void mnuRadians_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Radians(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Degrees of it in place.
		/// </summary>
		private void mnuDegrees_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Degrees(x);
			}
			catch
			{
			}
		}

		private void mnuDMS2Decimal_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				// DMS2Decimal uses the top three items, with the top passed first. The three are
				// then replaced by the result.
				this.lstVariables.SelectedIndex = 0;
				// Example: entering 40, Enter, 26, Enter, 46 leaves [46, "26", "40"], so the call
				// is DMS2Decimal(46, 26, 40).
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double y = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 2;
				double z = Convert.ToDouble(this.lstVariables.Text);

				// Removals start only after all three texts have parsed, so a short or non-numeric
				// stack is left intact.
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				// Inserted as the object Fuctions returns, so it keeps its own type until the next
				// push rebuilds the items below it.
				this.lstVariables.Items.Insert(0, Fuctions.DMS2Decimal(x,y,z));
			}
			catch
			{
			}
		}

		private void mnuAngleBetweenLocations_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				// The four top items are passed top first, and then replaced by the result.
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double y = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 2;
				double z = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 3;
				double w = Convert.ToDouble(this.lstVariables.Text);

				// All four operands have parsed before any is removed, so fewer than four items
				// leaves the stack unchanged.
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.Insert(0, Fuctions.AngleBetweenLocations(x,y,z,w));
			}
			catch
			{
			}
		}

		private void mnuDistanceBetweenLocations_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				// Same ordering as Angle Between Locations: index 0 becomes x, then y, z and w
				// going down the stack.
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 1;
				double y = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 2;
				double z = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.SelectedIndex = 3;
				double w = Convert.ToDouble(this.lstVariables.Text);

				// Four removals at index 0 take off the four operands, which have all parsed by
				// this point.
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.RemoveAt(0);
				this.lstVariables.Items.Insert(0, Fuctions.DistanceBetweenLocations(x,y,z,w));
			}
			catch
			{
			}
		}
		#endregion
		#region Advanced Functions
		/// <summary>
		/// Replaces the top with Fuctions.LN of it in place.
		/// </summary>
		private void mnuLN_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.LN(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.eToX of it in place.
		/// </summary>
		private void mnueToX_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.eToX(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pushes the value from Fuctions.e() on top, with any pending entry pushed first below it.
		/// </summary>
		private void mnuEuler_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.PushObjectOnStack(Fuctions.e());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Log of it in place.
		/// </summary>
		private void mnuLog_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Log(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.TenToX of it in place.
		/// </summary>
		private void mnuTenToX_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.TenToX(x);
			}
			catch
			{
			}
		}

		private void mnuFindFraction_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				// Fuctions.FindFraction gets a fixed second argument of 100; the top is replaced
				// by what it returns.
				this.lstVariables.Items[0] = Fuctions.FindFraction(x,100);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Unlike most handlers, this one does not push the typed entry, so pending text stays in
		/// the box and the random value goes on top of the existing items.
		/// </summary>
		private void mnuRandom_Click(object sender, System.EventArgs e)
		{
			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					// Same rebuild as PushObjectOnStack, written out inline: existing items become
					// strings below the new value.
					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				lstVariables.Items.Clear();
				this.lstVariables.Items.Add(Fuctions.Random());
				
				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}


			}
			catch
			{
			}
		}
		#endregion
		#region Main 2
		/// <summary>
		/// Replaces the top with Fuctions.IntegerPart of it in place.
		/// </summary>
		private void mnuIntegerPart_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items[0] = Fuctions.IntegerPart(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.FractionalPart of it in place.
		/// </summary>
		private void mnuFractionalPart_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items[0] = Fuctions.FractionalPart(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Round of it in place.
		/// </summary>
		private void mnuRound_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items[0] = Fuctions.Round(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Floor of it in place.
		/// </summary>
		private void mnuFloor_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);

				this.lstVariables.Items[0] = Fuctions.Floor(x);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the top with Fuctions.Ceiling of it in place.
		/// </summary>
		private void mnuCeiling_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.Ceiling(x);

			}
			catch
			{
			}
		}

		/// <summary>
		/// The formatted result may contain commas; the newline-based rebuild in PushObjectOnStack
		/// keeps such an item as a single entry.
		/// </summary>
		private void mnuFormatMoney_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				double x = Convert.ToDouble(this.lstVariables.Text);
				this.lstVariables.Items[0] = Fuctions.FormatMoney(x);
			}
			catch
			{
			}
		}
		#endregion
		#region Dates and Times
		/// <summary>
		/// Pushes the current date and time as a DateTime without pushing the typed entry first;
		/// the date handlers later parse its display text back with Convert.ToDateTime.
		/// </summary>
		private void mnuDateTimeNow_Click(object sender, System.EventArgs e)
		{
			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				lstVariables.Items.Clear();
				// The rebuilt items below are added back as strings, while this new top keeps its
				// DateTime type.
				this.lstVariables.Items.Add(System.DateTime.Now);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Same as DateTime Now but pushes today's date with a midnight time of day.
		/// </summary>
		private void mnuDateTimeToday_Click(object sender, System.EventArgs e)
		{
			try
			{
				string s = "";

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				lstVariables.Items.Clear();
				this.lstVariables.Items.Add(System.DateTime.Today);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Reads the top as a date, then collects every item including that top, so the original
		/// date stays just below the converted one.
		/// </summary>
		private void mnuToUniversalTime_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";
				this.lstVariables.SelectedIndex = 0;
				// A top item whose text is not a date throws here, before the list is cleared, so
				// the stack is kept.
				DateTime dt = Convert.ToDateTime(lstVariables.Text);

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				this.lstVariables.Items.Clear();
				// Example: [dt, "x"] becomes [ToUniversalTime(dt), "dt", "x"], one item deeper
				// than before.
				this.lstVariables.Items.Add(Fuctions.ToUniversalTime(dt));

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Same flow as To Universal Time: the converted date goes on top and the original stays
		/// below it.
		/// </summary>
		private void mnuToLocalTime_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";
				this.lstVariables.SelectedIndex = 0;
				DateTime dt = Convert.ToDateTime(lstVariables.Text);

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(Fuctions.ToLocalTime(dt));

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// The top must be a whole-number day count and the item below it a date; both operands
		/// remain on the stack under the result.
		/// </summary>
		private void mnuDateTimeAddDays_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				this.lstVariables.SelectedIndex = 0;
				// Convert.ToInt32 rejects text like "2.5", so a fractional day count changes
				// nothing.
				int x = Convert.ToInt32(lstVariables.Text);
				
				this.lstVariables.SelectedIndex = 1;
				DateTime dt = Convert.ToDateTime(lstVariables.Text);

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				// Example: [ "3", date ] becomes [date + 3 days, "3", date].
				DateTime result = Fuctions.AddDays(dt,x);
				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Same as Add Days but passes the negated count, so [ "3", date ] gives date minus 3 days
		/// on top.
		/// </summary>
		private void mnuDateTimeSubtractDays_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				this.lstVariables.SelectedIndex = 0;
				int x = Convert.ToInt32(lstVariables.Text);
				
				this.lstVariables.SelectedIndex = 1;
				DateTime dt = Convert.ToDateTime(lstVariables.Text);

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				DateTime result = Fuctions.AddDays(dt,-x);
				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// The top date is the first argument and the date below it the second; both dates stay on
		/// the stack below the result.
		/// </summary>
		private void mnuTimeSpan_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				string s = "";

				this.lstVariables.SelectedIndex = 0;
				DateTime dt1 = Convert.ToDateTime(lstVariables.Text);
				
				this.lstVariables.SelectedIndex = 1;
				DateTime dt2 = Convert.ToDateTime(lstVariables.Text);

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(Fuctions.SubtractDates(dt1,dt2));

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		#endregion
		#region Computer Math
		/// <summary>
		/// The top's display text is passed to Fuctions.ToBinary as is, without parsing here, and
		/// the result replaces the top.
		/// </summary>
		private void mnuIntegerToBinary_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ToBinary(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.ToOctal and replaces the top with the result.
		/// </summary>
		private void mnuIntegerToOctal_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ToOctal(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.ToDecimal and replaces the top with the result.
		/// </summary>
		private void mnuIntegerToDecimal_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ToDecimal(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.ToHex and replaces the top with the result.
		/// </summary>
		private void mnuIntegerToHex_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ToHex(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The top text (o1) and the text below it (o2) are passed unparsed; the result goes on top
		/// and both operands stay below it.
		/// </summary>
		private void mnuIntegerBitwiseAnd_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				string s = "";

				lstVariables.SelectedIndex = 0;
				object o1 = lstVariables.Text;
				
				lstVariables.SelectedIndex = 1;
				object o2 = lstVariables.Text;

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				// Computed before the list is cleared, so if BitwiseAnd throws, the stack is left
				// as it was.
				Integer result = Fuctions.BitwiseAnd(o1,o2);
				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same flow as Bitwise And: result on top, both operands kept underneath.
		/// </summary>
		private void mnuIntegerBitwiseOr_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				string s = "";

				lstVariables.SelectedIndex = 0;
				object o1 = lstVariables.Text;
				
				lstVariables.SelectedIndex = 1;
				object o2 = lstVariables.Text;

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				Integer result = Fuctions.BitwiseOr(o1,o2);
				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Same flow as Bitwise And, using Fuctions.BitwiseExclusive.
		/// </summary>
		private void mnuIntegerBitwiseExclusive_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				string s = "";

				lstVariables.SelectedIndex = 0;
				object o1 = lstVariables.Text;
				
				lstVariables.SelectedIndex = 1;
				object o2 = lstVariables.Text;

				for (int i = 0; i < this.lstVariables.Items.Count; i++)
				{
					this.lstVariables.SelectedIndex = i;

					if (lstVariables.Text.Trim(' ') != "")					{s = s + lstVariables.Text + "\n";}
				}

				Integer result = Fuctions.BitwiseExclusive(o1,o2);
				this.lstVariables.Items.Clear();
				this.lstVariables.Items.Add(result);

				string[] d = s.Split(new Char[] {'\n'});

				foreach (string v in d)
				{
					if (v.Trim(' ') != "")
					{
						this.lstVariables.Items.Add(v);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.OnesComplement and replaces the top in place.
		/// </summary>
		private void mnuIntegerOnesComplement_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.OnesComplement(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.TwosComplement and replaces the top in place.
		/// </summary>
		private void mnuIntegerTwosComplement_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.TwosComplement(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.ShiftLeft; no shift count is taken from the stack.
		/// </summary>
		private void mnuIntegerShiftLeft_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ShiftLeft(lstVariables.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the top's text to Fuctions.ShiftRight; no shift count is taken from the stack.
		/// </summary>
		private void mnuIntegerShiftRight_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();
			
			try
			{
				lstVariables.SelectedIndex = 0;
				lstVariables.Items[0] = Fuctions.ShiftRight(lstVariables.Text);
			}
			catch
			{
			}
		}
		#endregion
		#region Memory
		/// <summary>
		/// Saves the top's display text into the settings without changing the stack; on an empty
		/// stack the selection throws and Memory keeps its old value.
		/// </summary>
		private void mnuMemSave_Click(object sender, System.EventArgs e)
		{
			PushValueOnStack();

			try
			{
				this.lstVariables.SelectedIndex = 0;
				Global.GlobalUserSettings.Memory = lstVariables.Text;
			}
			catch
			{
			}
		}

		private void mnuMemPlus_Click(object sender, System.EventArgs e)
		{
			//Add what is in memory with what is in the top
			//of the stack.

			PushValueOnStack();

			try
			{
				lstVariables.SelectedIndex = 0;
				// Both sides must parse as whole numbers, and an empty Memory after Memory Clear
				// does not parse, so in either case nothing changes.
				int i = Convert.ToInt32(Global.GlobalUserSettings.Memory);
				int o = Convert.ToInt32(lstVariables.Text);
				// Example: Memory "5" and top "7" give a top of 12; the stored Memory value itself
				// is not updated.
				lstVariables.Items[0] = i + o;
			}
			catch
			{
			}
		}

		private void mnuMemRecall_Click(object sender, System.EventArgs e)
		{
			// Any pending entry is pushed first, because the next line overwrites the entry box.
			PushValueOnStack();
			// Recall puts the value in the entry box rather than on the stack, so it is pushed by
			// the next Enter or operator; after Memory Clear the box is simply empty.
			txtEntry.Text = Global.GlobalUserSettings.Memory;
		}

		private void mnuMemClear_Click(object sender, System.EventArgs e)
		{
			// The empty string is what Memory Recall and Memory(Plus) see after this.
			Global.GlobalUserSettings.Memory = "";
		}
		#endregion
		#region About
		private void mniAbout_Click(object sender, System.EventArgs e)
		{
			// Shows the about dialog modally.
			frmAbout fabout = new frmAbout();

			fabout.ShowDialog();
		}
		#endregion

		private void tmrRegister_Tick(object sender, System.EventArgs e)
		{
			// While unregistered, the welcome dialog is shown modally on every tick, that is every
			// ten minutes.
			if (!Global.isRegistered)
			{
				frmWelcome fWelcome = new frmWelcome();

				fWelcome.ShowDialog();
			}
			else
			{
				// Once the flag is set, the next tick stops the timer for the rest of the session.
				tmrRegister.Enabled = false;
			}
		}
 	}
}
