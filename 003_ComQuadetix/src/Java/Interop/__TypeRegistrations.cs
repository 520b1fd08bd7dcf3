/*
 * Registers Java package-to-type lookups with TypeManager, here with two empty arrays; Lookup maps
 * a Java type name to a managed Type, returning null when there is no mapping.
 */
using System;
using Android.Runtime;
namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type> [] {
					}
			);
		}

		static Type Lookup(string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}
	}
}
