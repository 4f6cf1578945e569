using System;
using System.Collections;

namespace ObmeVia
{
	/// <summary>
	/// Summary description for Fuctions.
	/// </summary>
	public class Fuctions
	{
		//----==="Super Math Functions"===----//
		public static double AbsoluteValue(double x)
		{
			return Math.Abs(x);
		}

		/// <summary>
		/// memo[k] holds Fib(k) once computed. A 0 marks a value not yet computed, which is
		/// unambiguous because every Fib(k) for k &gt;= 1 is at least 1. Indexes x-2 and x-1 stay
		/// inside an array of length x.
		/// </summary>
		private static long CalcFib(int x, long[] memo) 
		{
			if (x == 1 || x == 2) 
			{
				return 1;
			}

			if (memo[x - 2] == 0) 
			{
				memo[x - 2] = CalcFib(x - 2, memo);
			}
			if (memo[x- 1] == 0) 
			{
				memo[x - 1] = CalcFib(x - 1, memo);
			}
			return memo[x - 2] + memo[x - 1];
		}
		/// <summary>
		/// Needs x &gt;= 1: Fib(1) = Fib(2) = 1 and Fib(10) = 55. An x of 0 or below throws, and an
		/// x above 92 gives a result beyond long.MaxValue.
		/// </summary>
		public static long Fib(int x) 
		{
			long[] memo = new long[x];
			return CalcFib(x, memo);
		}


		
		public static string Mean(string all)
		{
			double mean = 0;
			string[] num = all.Split(',');
			int i = 0;

			for (int j = 0; j < num.Length; j++)
			{
				if (num[j].Trim(' ') != "")
				{
					mean = mean + System.Convert.ToDouble(num[j]);
					i = i + 1;
				}
			}
			
			return System.Convert.ToString(mean / i);
		}

		/// <summary>
		/// Sorts the parsed values and takes the middle one. An even count averages the two middle
		/// values, so "4,1,3,2" gives 2.5. No values gives NaN.
		/// </summary>
		public static string Median(string all)
		{
			double med = 0;
			string[] num = all.Split(',');
			int count = 0;
			ArrayList values = new ArrayList(count);
			
			for (int j = 0; j < num.Length; j++)
			{
				if (num[j].Trim(' ') != "")
				{
					values.Add(System.Convert.ToDouble(num[j]));
				}
			}
			
			count = values.Count;
			
			if (count > 0)
			{		
				values.Sort();			
				if (count % 2 == 1) 
				{
					med = (double) values[count/2];
				}
				else 
				{
					double left = (double) values[count/2 - 1];
					double right = (double) values[count/2];
					med = (left + right) / 2;
				}
			}
			else
				med = double.NaN;

			return System.Convert.ToString(med);
		}
		
		/// <summary>
		/// Returns the mean of the squared deviations from the mean:
		/// "1,2,3" gives (1 + 0 + 1) / 3, about 0.667.
		/// </summary>
		public static string Variance(string all)
		{
			string[] num = all.Split(',');
			ArrayList values = new ArrayList();

			for (int j = 0; j < num.Length; j++)
			{
				if (num[j].Trim(' ') != "")
				{
					values.Add(System.Convert.ToDouble(num[j]));
				}
			}

			// The mean passes through its string form, so it carries only the digits
			// Convert.ToString keeps.
			double mn = System.Convert.ToDouble(Mean(all));
			double total = 0;
			
			for (int i = 0; i < values.Count; i++) 
			{
				total = total + Math.Pow ((double) values[i] - mn, 2); 
			}
			
			return System.Convert.ToString(total / values.Count);
		}

		/// <summary>
		/// Square root of Variance's result, so "1,2,3" gives about 0.816.
		/// </summary>
		public static string StandardDeviation(string all)
		{
			return System.Convert.ToString(System.Math.Sqrt(System.Convert.ToDouble(Variance(all))));
		}

		//----==="Scientific Functions"===----//

		//Trig Math Functions
		public static double Sin(double x)
		{
			return Math.Sin(x);
		}
		
		public static double Cos(double x)
		{
			return Math.Cos(x);
		}
			
		public static double Tan(double x)
		{
			return Math.Tan(x);
		}

		public static double ASin(double x)
		{
			return Math.Asin(x);
		}

		public static double ACos(double x)
		{
			return Math.Acos(x);
		}
		
		public static double ATan(double x)
		{
			return Math.Atan(x);
		}

		//Hyperbolic Functions
		public static double Cosh(double x)
		{
			return Math.Cosh(x);
		}

		public static double Sinh(double x)
		{
			return Math.Sinh(x);
		}

		public static double Tanh(double x)
		{
			return Math.Tanh(x);
		}

		/// <summary>
		/// Defined for x &gt;= 1, with ACosh(1) = 0. Below 1, Sqrt(x-1) yields NaN. Taking two
		/// square roots instead of Sqrt(x*x-1) keeps x*x from overflowing for very large x.
		/// </summary>
		public static double ACosh(double x)
		{
			//Fix for Compact Framework
			return Math.Log(x + Math.Sqrt(x+1)*Math.Sqrt(x-1));
		}

		public static double ASinh(double x)
		{
			//Fix for Compact Framework
			return Math.Log(x+Math.Sqrt(1+x*x));
		}

		/// <summary>
		/// Defined for -1 &lt; x &lt; 1. An x of 1 gives +Infinity, -1 gives -Infinity and |x| &gt;
		/// 1 gives NaN. ATanh(0.5) = (ln 1.5 - ln 0.5) / 2, about 0.5493.
		/// </summary>
		public static double ATanh(double x)
		{
			//Fix for Compact Framework
			return ((Math.Log(1+x) - Math.Log(1-x))/2);
		}

		/// <summary>
		/// SciNot(1.5, 3) = 1.5 × 1000 = 1500.
		/// </summary>
		public static double SciNot(double n, double PowerOf10)
		{
			return (n * Math.Pow(10, PowerOf10));
		}

		//Angle Conversion
		public static double Radians(double degrees)
		{
			return (degrees * Math.PI / 180);
		}

		public static double Degrees(double radians)
		{
			return (radians * 180 / Math.PI);
		}
		
		/// <summary>
		/// 30° 15' 36" gives 30 + 0.25 + 0.01 = 30.26. Minutes and seconds are always added, so
		/// (-30, 15, 0) gives -29.75.
		/// </summary>
		public static double DMS2Decimal(double Degrees, double Minutes, double Seconds)
		{
			return Degrees + Minutes/60 + Seconds/3600;
		}

		/// <summary>
		/// Central angle in radians, from 0 to π, by the spherical law of cosines, with inputs in
		/// degrees. The longitude difference is folded into 0..π, so longitudes 170 and -170, 340°
		/// apart, are taken as 20° apart.
		/// </summary>
		public static double AngleBetweenLocations(double Lat1Degrees, double Lon1Degrees, 
			double Lat2Degrees, double Lon2Degrees)
		{
			//convert all degrees to radians
			double Lat1Radians = Radians(Lat1Degrees);
			double Lon1Radians = Radians(Lon1Degrees);
			double Lat2Radians = Radians(Lat2Degrees);
			double Lon2Radians = Radians(Lon2Degrees);

			//get the difference in longitude
			double dLongitude = Lon1Radians - Lon2Radians;
			//take abs of difference
			if (dLongitude < 0) dLongitude = -dLongitude;
			//if the difference is less than the other angle than take the lesser one
			if (dLongitude > System.Math.PI) dLongitude = 2 * System.Math.PI - dLongitude;
			//basically we are drawing a line from the surface of the earth formed by the longitude of Point 1- Point 2
			//dropping it to the earth... hten doing the same for the 3rd point, then using that low point (radius) with the differnece in latitudes
			//to make a right angle connecting the base of the Point1-Point2 line to thel 3rd point
			// this should let us then solve this spherical trianlge
			return System.Math.Acos(Math.Sin(Lat2Radians) * Math.Sin(Lat1Radians) + Math.Cos(Lat2Radians) * Math.Cos(Lat1Radians) * Math.Cos(dLongitude));
		}

		/// <summary>
		/// Scales the central angle by a 24830-mile circumference, so the result is in miles: an
		/// angle of π/2 gives 24830 / 4 = 6207.5 miles.
		/// </summary>
		public static double DistanceBetweenLocations(double Lat1Degrees, double Lon1Degrees, double Lat2Degrees, double Lon2Degrees)
		{
			double Angle = AngleBetweenLocations(Lat1Degrees, Lon1Degrees, Lat2Degrees, Lon2Degrees);
			double Circumference = 24830;			//miles
			double distance =  Circumference * Angle / (2 * System.Math.PI);			//miles
			return distance;
		}

		//Exponent and Log Functions
		public static double LN(double x)
		{
			return Math.Log(x);
		}

		public static double eToX(double x)
		{
			return Math.Pow(Math.E, x);
		}
		public static double e()
		{
			return Math.E;
		}

		//Log CANNOT be found on the phone
		public static double Log(double x)
		{
			// Base-10 log by change of base: ln 1000 / ln 10 = 3.
			return Math.Log(x)/Math.Log(10);
		}

		public static double TenToX(double x)
		{
			return Math.Pow(10, x);
		}

		//Other Functions
		public static string FindFraction(double Fraction, int NumberOfTries)
		{	

			// Walks candidates from 0/1, raising the numerator while the candidate is below the
			// target and the denominator otherwise, and keeps the closest of NumberOfTries. For
			// 0.75, seven tries reach 3/4. A NumberOfTries of 0 or below returns "0/0=NaN".
			string result = "";
			//Hold sign of double
			if (Fraction < 0)
			{
				// The sign is kept as a text prefix, and the search runs on the magnitude.
				result = "-";
			}
			//Take absolute value of double
			Fraction = Math.Abs(Fraction);

			//Declare variables to numerator and denominator so that it
			//can be calculated immediately
			int Numer = 0;
			int Denom = 1;
			//This integer holds the final numerator and denominator that
			//will be displayed back to the user
			int FinalN = 0;
			int FinalD = 0;
			//This variable holds the best decimal between the
			//NumberOfTries number of calculated decimals
			double LittestDiff = 0;
			//Find the smallest difference between tries made
			for(int i = 0; i < NumberOfTries; i++)
			{
				//Perform intial calculation
				double TempFrac = Numer/(double)Denom;
				//Find current difference between inputted fraction and current fraction
				double TempDiff = Math.Abs(TempFrac - Fraction);
				//Mark down result because if not this is the first pass through 
				//than we cannot compare the difference of two decimals
				if (i == 0)
				{
					LittestDiff = TempDiff;
					FinalN = Numer;
					FinalD = Denom;
				}
				//If the current variables are smaller than the others, mark down the numerator and denominator
				else if (TempDiff < LittestDiff)
				{
					LittestDiff = TempDiff;
					FinalN = Numer;
					FinalD = Denom;
				}
				//If the temporary fraction is less than the fraction we are solving for then
				//up the Numerator, else up the denominator
				if (TempFrac < Fraction)
				{
					Numer++;
				}
				else
					Denom++;
			}

			//Return out to user
			return string.Concat(result,FinalN,"/",FinalD,"=",FinalN/(double)FinalD);

		}

		//Randomize
		public static double Random()
		{
			System.Random r1 = new System.Random();
			// Next() lies in 0..int.MaxValue-1, so the result is in [0, 1). A new Random seeded
			// from the clock is made on every call, so calls within the same tick return the same
			// value.
			return r1.Next()/(double) int.MaxValue;
		}

		//Number Operations
		public static double IntegerPart(double d)
		{
			// Truncates toward zero: -2.7 gives -2, so FractionalPart(-2.7) gives -0.7.
			int sign = Math.Sign(d);
			double magnitude = Math.Floor(Math.Abs(d));
			return sign*magnitude;
		}

		public static double FractionalPart (double d)
		{
			return d - IntegerPart(d);
		}
		public static double Round(double d)
		{
			// Math.Round rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
			return Math.Round(d);
		}
		public static double Floor(double d)
		{
			return Math.Floor(d);
		}
		public static double Ceiling(double d)
		{
			return Math.Ceiling(d);
		}

		//Financing
		public static string FormatMoney(double amount)
		{
			// Symbol and layout follow the current culture.
			return amount.ToString("C");
		}

		public static DateTime ToUniversalTime(DateTime dateTime)
		{
			return dateTime.ToUniversalTime();
		}

		public static DateTime ToLocalTime(DateTime dateTime)
		{
			return dateTime.ToLocalTime();
		}

		public static DateTime AddDays(DateTime date, int days)
		{
			return date.AddDays(days);
		}

		public static DateTime SubtractDays(DateTime date, int days)
		{
			return date.AddDays(-days);
		}

		public static TimeSpan SubtractDates(DateTime date1, DateTime date2)
		{
			// Positive when date1 is later than date2.
			return date1.Subtract(date2);
		}

		//Programming functions
		public static Integer ToBinary(object number)
		{
			// GetInteger keeps the base of an Integer argument, so the target base is set
			// afterwards. The result is a new object, which leaves the argument unchanged.
			Integer num = Integer.GetInteger(number, Integer.NumericBase.Binary);
			num.BaseValue = Integer.NumericBase.Binary;
			return num;
		}

		public static Integer ToOctal(object number)
		{
			Integer num = Integer.GetInteger(number, Integer.NumericBase.Octal);
			num.BaseValue = Integer.NumericBase.Octal;
			return num;
		}

		public static Integer ToDecimal(object number)
		{
			Integer num = Integer.GetInteger(number, Integer.NumericBase.Decimal);
			num.BaseValue = Integer.NumericBase.Decimal;
			return num;
		}

		public static Integer ToHex(object number)
		{
			Integer num = Integer.GetInteger(number, Integer.NumericBase.Hexadecimal);
			num.BaseValue = Integer.NumericBase.Hexadecimal;
			return num;
		}

		public static Integer BitwiseAnd(object number1, object number2)
		{
			// The second operand's base wins, then the first's. Plain numbers default to decimal.
			Integer.NumericBase theBase = Integer.GetBase(number1, number2);
			Integer num1 = Integer.GetInteger(number1, theBase);
			Integer num2 = Integer.GetInteger(number2, theBase);
			// Works on all 64 bits of the ulong values.
			return new Integer(num1.UIntValue & num2.UIntValue, theBase);
		}

		public static Integer BitwiseOr(object number1, object number2)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1, number2);
			Integer num1 = Integer.GetInteger(number1, theBase);
			Integer num2 = Integer.GetInteger(number2, theBase);
			return new Integer(num1.UIntValue | num2.UIntValue, theBase);
		}

		public static Integer BitwiseExclusive(object number1, object number2)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1, number2);
			Integer num1 = Integer.GetInteger(number1, theBase);
			Integer num2 = Integer.GetInteger(number2, theBase);
			return new Integer(num1.UIntValue ^ num2.UIntValue, theBase);
		}

		public static Integer OnesComplement(object number1)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1);
			Integer num1 = Integer.GetInteger(number1, theBase);
			// Inverts all 64 bits: ~5 is 0xFFFFFFFFFFFFFFFA.
			return new Integer(~num1.UIntValue, theBase);
		}

		public static Integer TwosComplement(object number1)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1);
			Integer num1 = Integer.GetInteger(number1, theBase);
			// Wraps modulo 2^64: 1 gives 0xFFFFFFFFFFFFFFFF and 0 gives 0.
			return new Integer(~num1.UIntValue + 1, theBase);
		}

		public static Integer ShiftLeft(object number1)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1);
			Integer num1 = Integer.GetInteger(number1, theBase);
			ulong val = num1.UIntValue;
			// The top bit is shifted out and lost: 0x8000000000000001 becomes 2.
			val <<= 1;
			return new Integer(val, theBase);
		}

		public static Integer ShiftRight(object number1)
		{
			Integer.NumericBase theBase = Integer.GetBase(number1);
			Integer num1 = Integer.GetInteger(number1, theBase);
			ulong val = num1.UIntValue;
			// An unsigned shift fills with zero: 5 becomes 2.
			val >>= 1;
			return new Integer(val, theBase);
		}
	}
}
