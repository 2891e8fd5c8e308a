using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Anops.Storage;
using AltaRix.Generic.Colors;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes.ColorAnimator;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class FixPointShapeTests
	{
		[Fact]
		public void TheGameConfirmsOnlyWithTheArrowItShows()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			// With a 1 s timeout the first check starts after 0.5 to 1.5 s, well inside the 5 s
			// wait below.
			profile.Settings.FixPoint.Timeout = 1;
			using (var form = new Form())
			{
				var game = (GameFixPointShape)Anops.Configuration.FixPointShapes.GetInstance(GameFixPointShape.Title);
				game.TrainingPoint = new TrainingPointShape();
				int confirmed = 0;
				((IFixPointShape)game).AttractionConfirmed += delegate { confirmed++; };
				form.Controls.Add(game);
				form.Show();
				game.Visible = true;
				// Pumps messages until the game shows its check shape (Custom) or 5 s pass.
				for (DateTime until = DateTime.Now.AddSeconds(5); game.Shape != AnimationDrawingShape.Custom && DateTime.Now < until; Thread.Sleep(10))
					Application.DoEvents();
				Assert.Equal(AnimationDrawingShape.Custom, game.Shape);

				// The arrow is read from the private direction field. The wrong arrow must not
				// confirm; the right one confirms once and returns the shape to Dot.
				bool left = IsLeft(game);
				game.SendKeyDown(new KeyEventArgs(left ? Keys.Right : Keys.Left));
				Assert.Equal(0, confirmed);
				game.SendKeyDown(new KeyEventArgs(left ? Keys.Left : Keys.Right));
				Assert.Equal(1, confirmed);
				Assert.Equal(AnimationDrawingShape.Dot, game.Shape);
			}
		}

		[Fact]
		public void TheColourAnimationEndsOnItsLastStop()
		{
			var animator = new LabLuminance50AAnimator(); // last stop (50, 53.05, 17.99), blended in whole numbers
			// Step 10 of 10 must give exactly the whole-number stop (50, 53, 17).
			Assert.Equal(ColorSpaceConverter.LabtoRGB(new ColorSpaceConverter.CIELab(50, 53, 17)), animator.getColor(10, 10));
		}

		private static bool IsLeft(GameFixPointShape game)
		{
			return (Keys)typeof(GameFixPointShape).GetField("direction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game) == Keys.Left;
		}
	}
}
