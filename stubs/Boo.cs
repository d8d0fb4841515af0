// Stand-in for the Boo and UnityScript runtimes that converted scripts call, written for this
// project.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the text of both sides.</summary>
		public static string op_Addition(string left, string right) { return left + right; }

		public static string op_Addition(string left, object right) { return left + Text(right); }

		public static string op_Addition(object left, string right) { return Text(left) + right; }

		static string Text(object value) { return Convert.ToString(value, CultureInfo.InvariantCulture); }

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is IConvertible && !(value is string)) return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			return true;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(float value) { return value; }
	}
}
