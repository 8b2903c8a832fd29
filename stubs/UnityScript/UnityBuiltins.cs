// Replacement of the UnityScript runtime library (UnityScript.Lang.UnityBuiltins): parseInt and
// parseFloat read the leading number of a text as JavaScript does, with '.' decimals in any culture.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			string number = LeadingNumber(value, false);
			return number.Length == 0 ? 0 : (int)double.Parse(number, CultureInfo.InvariantCulture);
		}

		public static int parseInt(float value)
		{
			return (int)value;
		}

		public static int parseInt(int value)
		{
			return value;
		}

		public static float parseFloat(string value)
		{
			string number = LeadingNumber(value, true);
			return number.Length == 0 ? 0f : float.Parse(number, CultureInfo.InvariantCulture);
		}

		public static float parseFloat(float value)
		{
			return value;
		}

		public static float parseFloat(int value)
		{
			return value;
		}

		// The longest prefix (after white space) that reads as a number; "" when there is none.
		private static string LeadingNumber(string text, bool allowFraction)
		{
			if (text == null)
			{
				return "";
			}
			text = text.TrimStart();
			int i = 0;
			if (i < text.Length && (text[i] == '-' || text[i] == '+'))
			{
				i++;
			}
			int digitsStart = i;
			while (i < text.Length && char.IsAsciiDigit(text[i]))
			{
				i++;
			}
			int digits = i - digitsStart;
			if (allowFraction && i < text.Length && text[i] == '.')
			{
				int fractionStart = ++i;
				while (i < text.Length && char.IsAsciiDigit(text[i]))
				{
					i++;
				}
				digits += i - fractionStart;
				if (i == fractionStart)
				{
					i--;
				}
			}
			if (digits == 0)
			{
				return "";
			}
			if (allowFraction && i < text.Length && (text[i] == 'e' || text[i] == 'E'))
			{
				int j = i + 1;
				if (j < text.Length && (text[j] == '-' || text[j] == '+'))
				{
					j++;
				}
				int exponentStart = j;
				while (j < text.Length && char.IsAsciiDigit(text[j]))
				{
					j++;
				}
				if (j > exponentStart)
				{
					i = j;
				}
			}
			return text.Substring(0, i);
		}
	}
}
