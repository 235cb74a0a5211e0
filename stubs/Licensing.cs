// Stand-in for the maker's licensing library, which cannot be had here. The provider always refuses,
// so LicenseManager.Validate throws LicenseException for every licensed control: no licence exists here.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Licence provider stand-in: grants no licence.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			return null;
		}
	}

	/// <summary>
	/// A licence granted to a component.
	/// </summary>
	public abstract class UltraLicense : License
	{
	}

	/// <summary>
	/// Names the product a licensed component belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		public UltraLicenseAttribute(string productName)
		{
			this.ProductName = productName;
		}

		public string ProductName { get; private set; }
	}

	/// <summary>
	/// A component that holds the licence it was granted.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}
}
