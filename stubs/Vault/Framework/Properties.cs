// Stand-in for the Autodesk Vault SDK (VDF Vault.Currency.Properties): property definitions as the project's files
// read them. Not part of the product.
using System;
using System.Collections.Generic;
using System.Linq;
using ACW = Autodesk.Connectivity.WebServices;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties
{
	/// <summary>Which definitions to list: the built-in (system) ones and those that users added.</summary>
	[Flags]
	public enum PropertyDefinitionFilter
	{
		IncludeNonSYSDefinitions = 1,
		IncludeUserDefinitions = 2
	}

	/// <summary>Definitions by system name.</summary>
	public class PropertyDefinitionDictionary : Dictionary<string, PropertyDefinition>
	{
	}

	public class PropertyDefinition
	{
		/// <summary>Data types; Date and Long are the names under which some callers read DateTime and Numeric.</summary>
		public enum PropertyDataType
		{
			String, Numeric, Bool, DateTime, Image,
			Date = DateTime, Long = Numeric
		}

		public class EnumeratedValue
		{
			public EnumeratedValue(object value)
			{
				Value = value;
			}

			public object Value { get; }

			public override string ToString()
			{
				return Convert.ToString(Value);
			}
		}

		internal PropertyDefinition(long id, string systemName, string displayName, ACW.DataType type, bool isSystem, string[] listValues)
		{
			Id = id;
			SystemName = systemName;
			DisplayName = displayName;
			IsSystem = isSystem;
			DataType = (PropertyDataType)Enum.Parse(typeof(PropertyDataType), type.ToString());
			ValueList = (listValues ?? new string[0]).Select(v => new EnumeratedValue(v)).ToArray();
		}

		public long Id { get; }
		public string SystemName { get; }
		public string DisplayName { get; }
		public bool IsSystem { get; }
		public PropertyDataType DataType { get; }
		public bool HasListValues => ValueList.Length > 0;
		public EnumeratedValue[] ValueList { get; }

		public override string ToString()
		{
			return DisplayName;
		}
	}
}
