// Stand-in for the Boo runtime's RuntimeServices: the conversions, comparisons and concatenation that compiled UnityScript calls.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		static bool IsNumber(object o)
		{
			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
				case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return true;
				default: return false;
			}
		}

		static MethodInfo FindOperator(Type owner, Type from, Type to)
		{
			foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				if (m.Name != "op_Implicit" && m.Name != "op_Explicit") continue;
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 1 && p[0].ParameterType.IsAssignableFrom(from) && to.IsAssignableFrom(m.ReturnType)) return m;
			}
			return null;
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null) return toType.IsValueType ? Activator.CreateInstance(toType) : null;
			if (toType.IsInstanceOfType(value)) return value;
			IConvertible c = value as IConvertible;
			if (c != null && toType == typeof(string)) return c.ToString(Inv);
			if (c != null && (toType.IsPrimitive || toType == typeof(decimal))) return Convert.ChangeType(value, toType, Inv);
			Type from = value.GetType();
			MethodInfo op = FindOperator(from, from, toType) ?? FindOperator(toType, from, toType);
			if (op != null) return op.Invoke(null, new object[] { value });
			throw new InvalidCastException("Cannot convert " + from + " to " + toType + ".");
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (lhs is float || lhs is double || rhs is float || rhs is double) return Convert.ToDouble(lhs, Inv) == Convert.ToDouble(rhs, Inv);
				return Convert.ToDecimal(lhs, Inv) == Convert.ToDecimal(rhs, Inv);
			}
			if (lhs is string && rhs is string) return string.Equals((string)lhs, (string)rhs, StringComparison.Ordinal);
			return lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is string) return ((string)value).Length > 0;
			if (IsNumber(value)) return Convert.ToDouble(value, Inv) != 0;
			return true;
		}

		// A null value throws NullReferenceException, as unboxing null does.
		static IConvertible Unbox(object value)
		{
			if (value == null) throw new NullReferenceException();
			return (IConvertible)value;
		}

		public static bool UnboxBoolean(object value) { return value is bool ? (bool)value : Unbox(value).ToBoolean(Inv); }
		public static int UnboxInt32(object value) { return value is int ? (int)value : Unbox(value).ToInt32(Inv); }
		public static long UnboxInt64(object value) { return value is long ? (long)value : Unbox(value).ToInt64(Inv); }
		public static float UnboxSingle(object value) { return value is float ? (float)value : Unbox(value).ToSingle(Inv); }

		static string Str(object value)
		{
			IFormattable f = value as IFormattable;
			return f != null ? f.ToString(null, Inv) : value == null ? string.Empty : value.ToString();
		}

		public static string op_Addition(object lhs, string rhs) { return Str(lhs) + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + Str(rhs); }
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
