namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// The assembly's string resources (strings.restext).
	/// </summary>
	internal static class SR
	{
		private static readonly ResourceManager resources = new ResourceManager("Infragistics.WebUI.Shared.strings", typeof(SR).Assembly);

		/// <summary>
		/// Returns the string stored under <paramref name="name"/>, or the name itself when there is none.
		/// </summary>
		public static string GetString(string name)
		{
			return resources.GetString(name, CultureInfo.CurrentUICulture) ?? name;
		}
	}

	/// <summary>
	/// A description whose text is the string resource named by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool localized;

		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		public override string Description
		{
			get
			{
				if (!this.localized)
				{
					this.localized = true;
					this.DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// A category whose name is the string resource named by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// The XML namespace that editors use for the control's IntelliSense schema.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class IntellisenseTargetNamespaceAttribute : Attribute
	{
		public IntellisenseTargetNamespaceAttribute(string targetNamespace)
		{
			this.TargetNamespace = targetNamespace;
		}

		public string TargetNamespace { get; private set; }
	}

	/// <summary>
	/// The arguments that a client-side event handler receives.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		public ClientSideEventArgumentsAttribute(string arguments)
		{
			this.Arguments = arguments;
		}

		public string Arguments { get; private set; }
	}

	/// <summary>
	/// A control that names client-side event handlers.
	/// </summary>
	public interface IGetClientSideEvents
	{
		string GetClientSideControlName();

		object GetClientSideEvents();
	}
}
