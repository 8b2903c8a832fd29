// Replacement of the Boo runtime library (Boo.Lang.Runtime.RuntimeServices): the late-bound operators,
// conversions and reflection calls that compiled UnityScript makes on values typed as object.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
			{
				return Format(lhs) + Format(rhs);
			}
			if (!IsNumber(lhs) || !IsNumber(rhs))
			{
				throw new InvalidOperationException(operatorName + " is not defined for " + TypeName(lhs) + " and " + TypeName(rhs));
			}
			switch (operatorName)
			{
				case "op_LessThan":
					return Convert.ToDouble(lhs) < Convert.ToDouble(rhs);
				case "op_LessThanOrEqual":
					return Convert.ToDouble(lhs) <= Convert.ToDouble(rhs);
				case "op_GreaterThan":
					return Convert.ToDouble(lhs) > Convert.ToDouble(rhs);
				case "op_GreaterThanOrEqual":
					return Convert.ToDouble(lhs) >= Convert.ToDouble(rhs);
			}
			if (IsInteger(lhs) && IsInteger(rhs))
			{
				long a = Convert.ToInt64(lhs), b = Convert.ToInt64(rhs);
				switch (operatorName)
				{
					case "op_Addition": return (int)(a + b);
					case "op_Subtraction": return (int)(a - b);
					case "op_Multiply": return (int)(a * b);
					case "op_Division": return (int)(a / b);
					case "op_Modulus": return (int)(a % b);
				}
			}
			else if (lhs is double || rhs is double)
			{
				return Arithmetic(operatorName, Convert.ToDouble(lhs), Convert.ToDouble(rhs));
			}
			else
			{
				return (float)Arithmetic(operatorName, Convert.ToSingle(lhs), Convert.ToSingle(rhs));
			}
			throw new InvalidOperationException("unknown operator " + operatorName);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Format(rhs);
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return Format(lhs) + rhs;
		}

		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool b)
			{
				return b;
			}
			if (value is string s)
			{
				return s.Length > 0;
			}
			if (IsNumber(value))
			{
				return Convert.ToDouble(value) != 0;
			}
			return true;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
			{
				return lhs == null && rhs == null;
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		public static bool UnboxBoolean(object value)
		{
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		public static object GetSlice(object target, string name, object[] args)
		{
			int index = UnboxInt32(args[0]);
			if (target is System.Array array)
			{
				return array.GetValue(index < 0 ? array.Length + index : index);
			}
			if (target is IList list)
			{
				return list[index < 0 ? list.Count + index : index];
			}
			if (target is UnityScript.Lang.Array jsArray)
			{
				return jsArray[index < 0 ? jsArray.length + index : index];
			}
			throw new InvalidOperationException("no slice on " + TypeName(target));
		}

		public static object SetProperty(object target, string name, object value)
		{
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
			FieldInfo field = target.GetType().GetField(name, flags);
			if (field != null)
			{
				field.SetValue(target, Coerce(value, field.FieldType));
				return value;
			}
			PropertyInfo property = target.GetType().GetProperty(name, flags);
			if (property == null)
			{
				throw new MissingMemberException(target.GetType().Name, name);
			}
			property.SetValue(target, Coerce(value, property.PropertyType));
			return value;
		}

		internal static string Format(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
		}

		internal static bool IsNumber(object value)
		{
			return value is int || value is float || value is double || value is long || value is short || value is byte || value is uint || value is decimal;
		}

		private static bool IsInteger(object value)
		{
			return value is int || value is long || value is short || value is byte || value is uint;
		}

		private static double Arithmetic(string operatorName, double a, double b)
		{
			switch (operatorName)
			{
				case "op_Addition": return a + b;
				case "op_Subtraction": return a - b;
				case "op_Multiply": return a * b;
				case "op_Division": return a / b;
				case "op_Modulus": return a % b;
			}
			throw new InvalidOperationException("unknown operator " + operatorName);
		}

		private static string TypeName(object value)
		{
			return value == null ? "null" : value.GetType().Name;
		}
	}
}

namespace Boo.Lang
{
	// The compiled scripts import this namespace; nothing in it is called.
	internal static class NamespaceHolder
	{
	}
}

namespace Boo
{
	// The compiled scripts import this namespace; nothing in it is called.
	internal static class NamespaceHolder
	{
	}
}
