namespace Infragistics.WebUI.Misc.Util
{
	using System.ComponentModel;
	using System.Globalization;
	using System.Reflection;
	using System.Web.UI;
	using System.Xml;

	/// <summary>
	/// Applies the state that the client script posts back as XML.
	/// </summary>
	internal static class ClientStateXmlParser
	{
		/// <summary>
		/// Sets each attribute of <paramref name="node"/> on the same-named public property of <paramref name="target"/>, through the property's type converter.
		/// </summary>
		public static void ProcessXmlData(Control control, XmlNode node, object target)
		{
			foreach (XmlAttribute attribute in node.Attributes)
			{
				PropertyInfo property = target.GetType().GetProperty(attribute.Name, BindingFlags.Public | BindingFlags.Instance);
				if (property != null && property.CanWrite)
				{
					TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
					property.SetValue(target, converter.ConvertFromString(null, CultureInfo.InvariantCulture, attribute.Value), null);
				}
			}
		}
	}
}
