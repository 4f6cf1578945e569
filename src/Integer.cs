using System;
using System.Text;

namespace ObmeVia
{
	/// <summary>
	/// Summary description for Integer.
	/// </summary>
	public class Integer : IConvertToDouble
	{
		#region private variables
		/// <summary>
		/// An unsigned 64-bit value. theBase affects only parsing and ToString, never the value
		/// itself.
		/// </summary>
		private ulong theValue;
		private NumericBase theBase;
		#endregion

		#region Constructor
		public Integer(ulong theValue, NumericBase theBase)
		{
			this.theValue = theValue;
			this.theBase = theBase;
		}

		/// <summary>
		/// Parses right to left, multiplying the place value by the base each step: "1F" in hex is
		/// 15 + 1 × 16 = 31. Digits must be 0-9 or uppercase letters and are not checked against
		/// the base. An empty string gives 0.
		/// </summary>
		public Integer(string number, NumericBase theBase) 
		{
			this.theBase = theBase;
			ulong factor = 1;
			int len = number.Length - 1;
			while (len >= 0) 
			{
				ulong temp;
				if (number[len] >= '0' && number[len] <= '9') 
				{
					temp = (ulong) (number[len] - '0');
				} 
				else 
				{
					temp = (ulong) (number[len] - 'A' + 10);
				}

				theValue += temp * factor;
				len--;
				factor *= (ulong) theBase;
			}
		}
		#endregion

		public ulong UIntValue 
		{
			get 
			{ 
				return theValue; 
			}
		}


		public NumericBase BaseValue 
		{
			get 
			{ 
				return theBase; 
			}
			set 
			{
				theBase = value;
			}
		}
		
		/// <summary>
		/// Repeated division yields digits from least significant up, each inserted at the front.
		/// Zero yields "0", and 10 in binary prints "BIN: 1010".
		/// </summary>
		public override string ToString() 
		{
			StringBuilder strValue = new StringBuilder("");
			ulong tempValue = theValue;
			while (tempValue != 0) 
			{
				int tempRemain = (int) (tempValue % (ulong) theBase);
				char cVal;
				if (tempRemain >= 0 && tempRemain <= 9) 
				{
					// 0 - 9 map to '0' - '9'
					cVal = (char) (tempRemain + '0');
				} 
				else 
				{
					// 10 - 35 map to 'A' - 'Z'
					cVal = (char) (tempRemain - 10 + 'A');
				}

				strValue = strValue.Insert(0, System.Convert.ToString(cVal) );
				tempValue /= (ulong) theBase;
			}

			if (strValue.Length == 0) 
			{
				strValue = new StringBuilder("0");
			}

			string theBaseStr = "";
			switch (theBase) 
			{
				case NumericBase.Binary: 
					theBaseStr = "BIN";
					break;
				case NumericBase.Octal: 
					theBaseStr = "OCT";
					break;
				case NumericBase.Decimal: 
					theBaseStr = "DEC"; 
					break;
				case NumericBase.Hexadecimal: 
					theBaseStr = "HEX"; 
					break;
			}

			return string.Format("{0}: {1}", theBaseStr, strValue);
		}
		/// <summary>
		/// This function gets the base for the current number.  Since we are using objects correctly
		/// we can get the proper base with the "as" operator instead of a cast.
		/// </summary>
		/// <param name="number1">The first number for base detection.</param>
		/// <param name="number2">The second number for base detection.  Give precedence to this number.</param>
		/// <returns>The current numeric base we are working in.</returns>
		public static NumericBase GetBase(object number1, object number2) 
		{
			// The second argument takes precedence. Decimal is used when neither argument is an
			// Integer.
			NumericBase theBase = NumericBase.Decimal;
			Integer num2 = number2 as Integer;
			if (num2 != null)
			{
				theBase = num2.BaseValue;
			}
			else 
			{
				Integer num1 = number1 as Integer;
				if (num1 != null) 
				{
					theBase = num1.BaseValue;
				}
			}
			return theBase;
		}

		public static NumericBase GetBase(object number1) 
		{
			return GetBase(number1, number1);
		} 

		/// <summary>
		/// Values above 2^53 may lose precision in the conversion.
		/// </summary>
		public static explicit operator double(Integer number) 
		{
			return number.UIntValue;
		}

		/// <summary>
		/// A function to get an int object based on the number passed in.
		/// </summary>
		/// <param name="number">The number to convert.</param>
		/// <param name="defaultBase">The default base if one is not already defined.</param>
		/// <returns>The int object based on the number passed in.</returns>
		public static Integer GetInteger(object number, NumericBase defaultBase) 
		{
			// An Integer argument is copied with its own base, ignoring defaultBase. A double is
			// truncated toward zero, so 3.9 gives 3. Anything else goes through Convert, so
			// strings are read as decimal and a negative value throws OverflowException.
			Integer num = null;
			NumericBase theBase = defaultBase;
			Integer theNum;
			if (number is Integer) 
			{	// Already an int, exact value
				theNum = number as Integer;
				theBase = theNum.BaseValue;
				num = new Integer(theNum.UIntValue, theBase);
			}
			else if (number is double) 
			{	// Loses fraction
				double tempVal = (double) number;
				num = new Integer((ulong) tempVal, theBase);
			}
			else 
			{	// Else we just convert to the appropriate type
				ulong tempVal = (ulong) Convert.ChangeType(number, TypeCode.UInt64, null);
				num = new Integer(tempVal, theBase);
			}
			return num;
		}

		public double ToDouble() 
		{ 
			return theValue; 
		}

		#region Enumeration
		/// <summary>
		/// Each value is the radix itself and is cast straight to ulong in parsing and printing, so
		/// the numbers must stay equal to the base.
		/// </summary>
		public enum NumericBase 
		{
			Binary = 2,
			Octal = 8,
			Decimal = 10,
			Hexadecimal = 16
		}
		#endregion


	}
	
}
