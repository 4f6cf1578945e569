using System;
using System.Collections;

namespace ObmeVia
{
	/// <summary>
	/// Turns a name into a registration code by a keygen expression.
	/// </summary>
	public class DynaReg
	{
		/// <summary>
		/// keygen is a space-separated postfix expression, evaluated once for each character of
		/// name with i the character's index, c its character code and key the value so far (0 at
		/// the start); each result becomes the new key. Operators are +, * and == (1 when equal,
		/// else 0); any other token is a number. Returns the final key in decimal, and null for an
		/// empty name, so that no code is accepted without a name.
		/// </summary>
		public static string GenCode(string name, string keygen)
		{
			if (name.Length == 0)
				return null;
			long key = 0;
			string[] tokens = keygen.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < name.Length; i++)
			{
				Stack stack = new Stack();
				foreach (string token in tokens)
				{
					switch (token)
					{
						case "i":
							stack.Push((long) i);
							break;
						case "c":
							stack.Push((long) name[i]);
							break;
						case "key":
							stack.Push(key);
							break;
						case "+":
							stack.Push((long) stack.Pop() + (long) stack.Pop());
							break;
						case "*":
							stack.Push((long) stack.Pop() * (long) stack.Pop());
							break;
						case "==":
							stack.Push((long) stack.Pop() == (long) stack.Pop() ? 1L : 0L);
							break;
						default:
							stack.Push(long.Parse(token));
							break;
					}
				}
				key = (long) stack.Pop();
			}
			return key.ToString();
		}
	}
}
