/*
 * Fills the about box when it is constructed: the product name comes from the current registration
 * settings and the version from the executing assembly. Below them it shows either the registered
 * name or, without a valid registration, the demo note.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Properties;

namespace Anops.Forms
{
	/// <summary>
	/// Shows the product name, the program's version and to whom it is registered.
	/// </summary>
	internal partial class AboutBox : Form
	{
		/// <summary>
		/// Built once per process; each "\n" in the resource becomes Environment.NewLine so the
		/// label breaks lines.
		/// </summary>
		internal static readonly string DemoNote = Resources.DemoWarnung.Replace("\n", Environment.NewLine);

		public AboutBox()
		{
			InitializeComponent();

			RegistrationConfig registration = SystemSettings.Current.Registration;
			Text = "Info über " + registration.ProductName;
			productLabel.Text = registration.ProductName;
			versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
			if (registration.IsValid)
			{
				registrationLabel.Text = "Registriert für:" + Environment.NewLine + registration.Name.Replace("\n", Environment.NewLine);
			}
			else
			{
				registrationLabel.Text = DemoNote;
			}
		}
	}
}
