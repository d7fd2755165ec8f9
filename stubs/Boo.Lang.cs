// A small working replacement for Boo's runtime, which no registry here serves: only RuntimeServices.Coerce,
// the one member that src/ calls.
using System;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Returns the value when it already is of that type, else the result of a conversion operator
		/// (op_Implicit or op_Explicit) that either type declares.
		/// </summary>
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			Type fromType = value.GetType();
			foreach (MethodInfo method in fromType.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(toType.GetMethods(BindingFlags.Public | BindingFlags.Static)))
			{
				if ((method.Name == "op_Implicit" || method.Name == "op_Explicit") && toType.IsAssignableFrom(method.ReturnType)
					&& method.GetParameters()[0].ParameterType.IsAssignableFrom(fromType))
					return method.Invoke(null, new object[] { value });
			}
			throw new InvalidCastException("Cannot coerce " + fromType + " to " + toType + ".");
		}
	}
}
