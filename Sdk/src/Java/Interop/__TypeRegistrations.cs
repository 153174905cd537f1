/*
 * Registers one Java package prefix with the Android type manager so that Java class names under
 * it map to managed types. The converter builds its table of "java:managed" pairs on the first
 * lookup and reuses it after that. Lookup turns a matched managed name into a Type, or returns
 * null when nothing matches.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_sdk_briveren_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{ "sdk/alsato/io" }      ,
					new Converter<string, Type>[]{ lookup_sdk_briveren_package }      );
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type         = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_sdk_briveren_package (string klass)
		{
			if (package_sdk_briveren_mappings == null) {
				// Nested types use "$" on the Java side and "/" on the managed side.
				package_sdk_briveren_mappings = new string[] {"sdk/alsato/io/Alsato:Sdk.BriveRen.NativeAlsato","sdk/alsato/io/Alsato$AlsatoInitParams:Sdk.BriveRen.NativeAlsato/AlsatoInitParams","sdk/alsato/io/Alsato$AlsatoOptions:Sdk.BriveRen.NativeAlsato/AlsatoOptions","sdk/alsato/io/Alsato$AlsatoOptions$Builder:Sdk.BriveRen.NativeAlsato/AlsatoOptions/Builder"};
			}
			return Lookup(package_sdk_briveren_mappings, klass);
		}
	}
}
