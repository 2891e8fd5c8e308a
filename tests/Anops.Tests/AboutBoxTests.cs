using Anops.Forms;
using Xunit;

namespace Anops.Tests
{
	public class AboutBoxTests
	{
		[Fact]
		public void ShowsDemoNoteWithoutRegistration()
		{
			// With no valid registration the label shows the demo note.
			using (AboutBox box = new AboutBox())
			{
				Assert.Equal(AboutBox.DemoNote, box.registrationLabel.Text);
			}
		}
	}
}
