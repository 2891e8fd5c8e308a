using System;
using System.Windows.Forms;
using Anops.Configuration;

namespace Anops.Forms
{
	/// <summary>
	/// Takes the registered name and the registration code; the caller checks them.
	/// </summary>
	internal partial class RegisterForm : Form
	{
		public RegisterForm()
		{
			InitializeComponent();
		}

		public void LoadFrom(RegistrationConfig registration)
		{
			nameBox.Lines = registration.Name.Split('\n');
			codeBox.Text = registration.Code;
		}

		/// <summary>
		/// Stores the name with its lines separated by "\n".
		/// </summary>
		public void StoreTo(RegistrationConfig registration)
		{
			registration.Name = String.Join("\n", nameBox.Lines);
			registration.Code = codeBox.Text;
		}
	}
}
