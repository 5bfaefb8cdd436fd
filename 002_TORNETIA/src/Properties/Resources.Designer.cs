namespace TORNETIA.Properties {

	/// <summary>
	///   A strongly typed resource class for looking up the messages and images of the utility.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new global::System.Resources.ResourceManager("TORNETIA.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture {
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		/// <summary>No program to open PDF files is installed.</summary>
		internal static string NotInstalledPDFReader {
			get { return ResourceManager.GetString("NotInstalledPDFReader", resourceCulture); }
		}

		/// <summary>Warning</summary>
		internal static string MBTitle_Warning {
			get { return ResourceManager.GetString("MBTitle_Warning", resourceCulture); }
		}

		/// <summary>Error</summary>
		internal static string MBTitle_Error {
			get { return ResourceManager.GetString("MBTitle_Error", resourceCulture); }
		}

		/// <summary>The printer port could not be opened.</summary>
		internal static string Failure_Port {
			get { return ResourceManager.GetString("Failure_Port", resourceCulture); }
		}

		/// <summary>Memory for the printer information could not be allocated.</summary>
		internal static string Failure_Memory {
			get { return ResourceManager.GetString("Failure_Memory", resourceCulture); }
		}

		/// <summary>Please wait</summary>
		internal static string Progress_Title {
			get { return ResourceManager.GetString("Progress_Title", resourceCulture); }
		}

		/// <summary>Pausing the status monitor of the printer...</summary>
		internal static string Progress_Message {
			get { return ResourceManager.GetString("Progress_Message", resourceCulture); }
		}

		/// <summary>Parallel (not available)</summary>
		internal static string LPT_disable {
			get { return ResourceManager.GetString("LPT_disable", resourceCulture); }
		}

		/// <summary>Each memory switch takes 8 characters of 0 or 1.</summary>
		internal static string Setting_Invalid {
			get { return ResourceManager.GetString("Setting_Invalid", resourceCulture); }
		}

		/// <summary>This printer has no settings to change here.</summary>
		internal static string Setting_None {
			get { return ResourceManager.GetString("Setting_None", resourceCulture); }
		}

		/// <summary>This printer has nothing to maintain here.</summary>
		internal static string Mainte_None {
			get { return ResourceManager.GetString("Mainte_None", resourceCulture); }
		}

		/// <summary>Choose an image before registering it.</summary>
		internal static string Logo_NoImage {
			get { return ResourceManager.GetString("Logo_NoImage", resourceCulture); }
		}

		internal static global::System.Drawing.Bitmap MIVIRA_Logo_130x78 {
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MIVIRA_Logo_130x78", resourceCulture); }
		}
	}
}
