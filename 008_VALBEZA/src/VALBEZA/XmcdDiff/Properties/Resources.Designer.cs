namespace VALBEZA.XmcdDiff.Properties
{
	using System;

	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALBEZA.XmcdDiff.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string Added
		{
			get
			{
				return ResourceManager.GetString("Added", resourceCulture);
			}
		}

		internal static string ArgumentOutOfRangeException_UnsupportedFileExt
		{
			get
			{
				return ResourceManager.GetString("ArgumentOutOfRangeException.UnsupportedFileExt", resourceCulture);
			}
		}

		internal static string BrowseLeft
		{
			get
			{
				return ResourceManager.GetString("BrowseLeft", resourceCulture);
			}
		}

		internal static string BrowseRight
		{
			get
			{
				return ResourceManager.GetString("BrowseRight", resourceCulture);
			}
		}

		internal static string Changed
		{
			get
			{
				return ResourceManager.GetString("Changed", resourceCulture);
			}
		}

		internal static string Compare
		{
			get
			{
				return ResourceManager.GetString("Compare", resourceCulture);
			}
		}

		internal static string CompareInProgress
		{
			get
			{
				return ResourceManager.GetString("CompareInProgress", resourceCulture);
			}
		}

		internal static string Error_GenericProblem
		{
			get
			{
				return ResourceManager.GetString("Error.GenericProblem", resourceCulture);
			}
		}

		internal static string Next
		{
			get
			{
				return ResourceManager.GetString("Next", resourceCulture);
			}
		}

		internal static string Previous
		{
			get
			{
				return ResourceManager.GetString("Previous", resourceCulture);
			}
		}

		internal static string Removed
		{
			get
			{
				return ResourceManager.GetString("Removed", resourceCulture);
			}
		}

		internal static string Zoom
		{
			get
			{
				return ResourceManager.GetString("Zoom", resourceCulture);
			}
		}
	}
}
