// Replacement of the UnityScript runtime library (UnityScript.Lang.UnityRuntimeServices): late-bound
// method calls, for-in enumeration and property reads on values typed as object.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		/// <summary>Calls the method that fits the arguments' run-time types; a Type target means a static call.</summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			Type type = target as Type;
			BindingFlags flags = BindingFlags.Public | (type != null ? BindingFlags.Static : BindingFlags.Instance);
			if (type == null)
			{
				type = target.GetType();
			}
			MethodInfo best = null;
			object[] bestArgs = null;
			int bestScore = -1;
			foreach (MethodInfo method in type.GetMethods(flags))
			{
				if (method.Name != name)
				{
					continue;
				}
				int score;
				object[] bound = Bind(method.GetParameters(), args, out score);
				if (bound != null && score > bestScore)
				{
					best = method;
					bestArgs = bound;
					bestScore = score;
				}
			}
			if (best == null)
			{
				throw new MissingMethodException(type.Name, name);
			}
			return best.Invoke(best.IsStatic ? null : target, bestArgs);
		}

		public static IEnumerator GetEnumerator(object obj)
		{
			return ((IEnumerable)obj).GetEnumerator();
		}

		public static void Update(IEnumerator e, object newValue)
		{
		}

		public static object GetProperty(object target, string name)
		{
			if (name == "length")
			{
				if (target is System.Array array)
				{
					return array.Length;
				}
				if (target is string text)
				{
					return text.Length;
				}
			}
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
			PropertyInfo property = target.GetType().GetProperty(name, flags);
			if (property != null)
			{
				return property.GetValue(target);
			}
			FieldInfo field = target.GetType().GetField(name, flags);
			if (field == null)
			{
				throw new MissingMemberException(target.GetType().Name, name);
			}
			return field.GetValue(target);
		}

		// Arguments converted to the parameters, or null when they don't fit; exact type matches score highest.
		private static object[] Bind(ParameterInfo[] parameters, object[] args, out int score)
		{
			score = 0;
			object[] bound = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				ParameterInfo parameter = parameters[i];
				bool isParams = i == parameters.Length - 1 && parameter.IsDefined(typeof(ParamArrayAttribute));
				if (isParams && !(args.Length == parameters.Length && parameter.ParameterType.IsInstanceOfType(args[i])))
				{
					Type elementType = parameter.ParameterType.GetElementType();
					System.Array rest = System.Array.CreateInstance(elementType, Math.Max(0, args.Length - i));
					for (int j = i; j < args.Length; j++)
					{
						object value;
						if (!Convert(args[j], elementType, ref score, out value))
						{
							return null;
						}
						rest.SetValue(value, j - i);
					}
					bound[i] = rest;
					return bound;
				}
				if (i >= args.Length)
				{
					if (!parameter.HasDefaultValue)
					{
						return null;
					}
					bound[i] = parameter.DefaultValue;
					continue;
				}
				if (!Convert(args[i], parameter.ParameterType, ref score, out bound[i]))
				{
					return null;
				}
			}
			return args.Length <= parameters.Length ? bound : null;
		}

		private static bool Convert(object arg, Type to, ref int score, out object value)
		{
			value = arg;
			if (arg == null)
			{
				return !to.IsValueType;
			}
			if (arg.GetType() == to)
			{
				score += 3;
				return true;
			}
			if (to.IsInstanceOfType(arg))
			{
				score += 2;
				return true;
			}
			if (RuntimeServices.IsNumber(arg) && (to == typeof(int) || to == typeof(float) || to == typeof(double)))
			{
				value = System.Convert.ChangeType(arg, to, CultureInfo.InvariantCulture);
				score += to == typeof(int) ? 0 : 1;
				return true;
			}
			return false;
		}
	}
}
