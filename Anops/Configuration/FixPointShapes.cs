/*
 * Turns a shape title into a new fix-point shape instance. AvailableShapeTitles lists the three
 * titles a caller can offer, and GetInstance maps a chosen title back to its shape.
 */
using System;
using Anops.Storage;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes;

namespace Anops.Configuration
{
    static class FixPointShapes
    {
        public static string[] AvailableShapeTitles
        {
          get
          {
              return new string[]{ 
                ColorChangeFixPointShape.Title,
                SimpleFixPointShape.Title, 
                GameFixPointShape.Title };
          }
        }

        public static IFixPointShape GetInstance(string shape)
        {
          if (SimpleFixPointShape.Title.Equals(shape))
            return new SimpleFixPointShape();

          if (GameFixPointShape.Title.Equals(shape))
            return new GameFixPointShape();

          if (ColorChangeFixPointShape.Title.Equals(shape))
          {
            // Only the color-change shape gets settings. They are read from the current profile
            // when the shape is created, so a current profile must already be loaded.
            Settings settings = ProfilesManager.Instance.Current.Settings;

            return new ColorChangeFixPointShape()
            {
              Settings = settings.FixPoint.GetSettingsForFixPointShape( typeof(ColorChangeFixPointShape) )
            };
          }

          // Any title that matches none of the three, including null, ends here.
          throw new InvalidOperationException();
        }
    }
}
