/*
 * Checks that the registration dialog writes what was typed into a RegistrationConfig backed by a
 * fresh temporary settings file. The name box holds Environment.NewLine, and the stored name comes
 * back with a bare '\n' instead. A code of the right shape is stored as typed, yet it is not
 * reported as valid.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Configuration.Storage;
using Anops.Forms;
using Xunit;

namespace Anops.Tests
{
	public class RegisterFormTests
	{
		[Fact]
		public void StoresTypedNameWithLineBreakAndCode()
		{
			RegistrationConfig registration = new RegistrationConfig(new ConfigurationStorageFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings")));
			using (RegisterForm form = new RegisterForm())
			{
				form.LoadFrom(registration);
				form.nameBox.Text = "Erika Mustermann" + Environment.NewLine + "Augenpraxis Musterstadt";
				form.codeBox.Text = "ANP2U-ABCDE-FGHJK-LMNPQ-RSTUV";
				form.Show();
				form.okButton.PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				form.StoreTo(registration);
			}

			// The typed Environment.NewLine reads back as a single '\n', so on Windows the '\r' is
			// dropped.
			Assert.Equal("Erika Mustermann\nAugenpraxis Musterstadt", registration.Name);
			Assert.Equal("ANP2U-ABCDE-FGHJK-LMNPQ-RSTUV", registration.Code);
			Assert.False(registration.IsValid);
		}
	}
}
