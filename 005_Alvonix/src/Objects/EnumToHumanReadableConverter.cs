/*
 * Turns enum members into display strings by reflection. Convert builds an ArrayList of
 * HumanReadablePair values, one for each declared member. StringFor returns the name for a single
 * value. Both paths pass each member through CreatePairFor, which picks the name in a fixed order:
 * a resource lookup when a ResourceManager is given, then the HumanReadable attribute text, then a
 * "Type.Member" fallback.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Objects
{
	public abstract class EnumToHumanReadableConverter
	{
		/// <summary>
		/// Every enum type carries an instance field with this name that holds its underlying
		/// value. GetFields returns it alongside the members, so both loops skip it.
		/// </summary>
		private const string skipValue = "value__";

		/// <summary>
		/// Builds the fallback from the type's simple name and the value's ToString, e.g.
		/// "Platform.iOS". For a nested enum, only the inner type name appears.
		/// </summary>
		private static string FormatEnumValue(Type enumType, Object enumValue)
		{
			return String.Format(
				"{0}.{1}",
				enumType.Name,
                enumValue.ToString());
		}

		private static void ThrowNotEnumException(string parameterName, string message)
		{
			throw new ArgumentOutOfRangeException(parameterName, message);
		}

		/// <summary>
		/// Without a ResourceManager, the attribute text is used as is, so Bitrates.Kbps48 gives
		/// "Good Quality". With one, the key "Bitrates.Kbps48" is tried first, then the attribute
		/// text as a key, then the plain fallback.
		/// </summary>
		private static HumanReadablePair CreatePairFor(Type enumType, Object enumInstance, FieldInfo field, ResourceManager resourceManager, CultureInfo cultureInfo)
		{
			HumanReadableAttribute humanReadableAttribute =
				Attribute.GetCustomAttribute(field,
                                             typeof(HumanReadableAttribute)) as HumanReadableAttribute;

			HumanReadablePair humanReadablePair = new HumanReadablePair();

			humanReadablePair.Value = field.GetValue(enumInstance);

			if (resourceManager == null)
			{
				humanReadablePair.HumanReadableName =
					(humanReadableAttribute == null) ?
						FormatEnumValue(enumType, humanReadablePair.Value) :
						humanReadableAttribute.ResourceName;
			}
			else
			{
				humanReadablePair.HumanReadableName =
					resourceManager.GetString(
						FormatEnumValue(enumType, humanReadablePair.Value),
						cultureInfo);
				if ((humanReadablePair.HumanReadableName == null) &&
					(humanReadableAttribute != null))
				{
					humanReadablePair.HumanReadableName =
						resourceManager.GetString(
							humanReadableAttribute.ResourceName,
							cultureInfo);
				}

				// Reached when neither key is found, so this path never returns a null name.
				if (humanReadablePair.HumanReadableName == null)
				{
					humanReadablePair.HumanReadableName =
						FormatEnumValue(enumType, humanReadablePair.Value);
				}
			}

			return humanReadablePair;
		}

		/// <summary>
		/// The list keeps the order in which GetFields returns the members; nothing here sorts it.
		/// </summary>
		public static ArrayList Convert(Type enumType, ResourceManager resourceManager, CultureInfo cultureInfo)
		{
			if (!enumType.IsEnum)
			{
				ThrowNotEnumException(
					"enumType",
					"The type can be enumeration only");
			}

			// Yields the zero value of the enum. It is only passed to GetValue, which ignores it
			// for the static member fields.
			Object enumInstance = Activator.CreateInstance(enumType);
			ArrayList sortedArray = new ArrayList();

			foreach (FieldInfo field in enumType.GetFields())
			{
				if (skipValue != field.Name)
				{
					sortedArray.Add(
						CreatePairFor(enumType, enumInstance, field, resourceManager, cultureInfo));
				}
			}

			return sortedArray;
		}

		public static ArrayList Convert(Type enumType, ResourceManager resourceManager)
		{
			return Convert(enumType, resourceManager, null);
		}

		public static ArrayList Convert(Type enumType)
		{
			return Convert(enumType, null, null);
		}

		/// <summary>
		/// Returns the display name of the declared member whose name equals the value's ToString.
		/// A null argument throws ArgumentNullException. A value with no matching member, such as
		/// an undefined number or a flag combination that formats as "A, B", falls back to
		/// FormatEnumValue, e.g. "Platform.7".
		/// </summary>
		public static String StringFor(object enumInstance, ResourceManager resourceManager, CultureInfo cultureInfo)
		{
			if (enumInstance == null)
			{
				throw new ArgumentNullException("enumInstance");
			}

			Type enumType = enumInstance.GetType();
			if (!enumType.IsEnum)
			{
				ThrowNotEnumException(
					"enumInstance",
					"The parameter can be of enumeration type only");
			}

			string strValue = enumInstance.ToString();
			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (skipValue != field.Name)
				{
					if (strValue == field.Name)
					{
						return
							CreatePairFor(enumType, enumInstance, field, resourceManager, cultureInfo).
							HumanReadableName;
					}
				}
			}

			return FormatEnumValue(enumType, enumInstance);
		}

		public static String StringFor(object enumInstance, ResourceManager resourceManager)
		{
			return StringFor(enumInstance, resourceManager, null);
		}

		public static String StringFor(object enumInstance)
		{
			return StringFor(enumInstance, null, null);
		}
	}
}
