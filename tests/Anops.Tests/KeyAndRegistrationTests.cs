using System;
using System.IO;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Configuration.Storage;
using Anops.Storage;
using Anops.Training;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class KeyAndRegistrationTests
	{
		[Fact]
		public void KeyBlocksAreFoundByTitleAndTheOldBlockTitleStillResolves()
		{
			Assert.Equal("Leertaste", VirtualKeyBlocks.Find("Leertaste").Title);
			// A block's old title still finds the renamed block.
			Assert.Equal("Tastenblock U-Ü,J-Ä,N-Minus", VirtualKeyBlocks.Find("Tastenblock U-P,J-L,N-M").Title);
			// Assert.Throws needs exactly Exception here, not a subclass.
			Assert.Throws<Exception>(() => VirtualKeyBlocks.Find("Unbekannte Taste"));
		}

		[Fact]
		public void KeyBlocksConflictOnlyWhenTheyShareAKey()
		{
			Assert.True(VirtualKeyBlocks.Find("Tastenblock Q-R,A-F,Y-V").Conflicts(VirtualKeyBlocks.Find("Tastenreihe Q - P")));
			Assert.True(VirtualKeyBlocks.Find("Pfeil nach unten").Conflicts(VirtualKeyBlocks.Find("Pfeil nach oben oder unten")));
			Assert.False(VirtualKeyBlocks.Find("Tastenreihe Q - P").Conflicts(VirtualKeyBlocks.Find("Tastenreihe Y - M")));
			Assert.False(VirtualKeyBlocks.Find("Linke Maustaste").Conflicts(VirtualKeyBlocks.Find("Leertaste")));
		}

		[Fact]
		public void AModifierKeyBlockAnswersOnlyToItsOwnKey()
		{
			VirtualKeyBlock control = VirtualKeyBlocks.Find("Strg-Taste");
			// Ctrl alone matches. Another key held with Ctrl, or a different modifier, does not.
			Assert.True(control.Matches(new KeyEventArgs(Keys.ControlKey | Keys.Control)));
			Assert.False(control.Matches(new KeyEventArgs(Keys.A | Keys.Control)));
			Assert.False(control.Matches(new KeyEventArgs(Keys.ShiftKey | Keys.Shift)));
		}

		[Theory]
		[InlineData("", "ANP8U-QAZ2W-SX3ED-C4RFV-5TGB6")]
		[InlineData("Erika Mustermann", "ANP8U-QAZ2W-SX3ED-C4RFV-5TGB6")]
		[InlineData("Erika Mustermann", "ANP8")]
		public void ARefusedRegistrationUnlocksNothing(string name, string code)
		{
			// A fresh temporary file per run keeps any stored registration out of the test.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings");
			var registration = new RegistrationConfig(new ConfigurationStorageFile(file)) { Name = name, Code = code };

			Assert.False(registration.IsValid);
			// A refused registration grants no trainer styles and keeps the base product name.
			Assert.Null(registration.TrainerStyles);
			Assert.False(registration.IsTrainerAllowed(AnopsTrainerStyle.Instance));
			Assert.Equal("Anops Home", registration.ProductName);
		}

		[Fact]
		public void WithoutARegistrationSessionsAndSituationsStayInMemory()
		{
			// Precondition: no valid registration on the test machine. With one, sessions would be
			// written to the file.
			Assert.False(SystemSettings.Current.Registration.IsValid);
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			var session = new TrainingSession(Guid.NewGuid(), new DateTime(2020, 5, 20, 10, 0, 0), TimeSpan.FromMinutes(20));
			profile.Sessions.Save(session);
			profile.Situations[session] = new TrainingSituation();
			Assert.Same(session, profile.Sessions.Last);
			Assert.NotNull(profile.Situations[session]);
			profile.Close();

			var reopened = new Profile(profile.FileName);
			// The reopened file holds none of the sessions saved before closing.
			Assert.Equal(0, reopened.Sessions.Length);
			Assert.Null(reopened.Situations[session]);
			reopened.Close();
		}
	}
}
