using System;
using System.Drawing;
using Anops.Configuration.Storage;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes;

namespace Anops.Configuration
{
	/// <summary>
	/// Keeps the fix point settings as text in the given storage, converted through Formatter.
	/// </summary>
	internal sealed class FixPointConfig
	{
		private readonly IConfigurationStorage storage;

		public FixPointConfig(IConfigurationStorage storage)
		{
			this.storage = storage;
		}

		/// <summary>
		/// The colour the fix point shapes start from; their animation shifts its hue.
		/// </summary>
		public static Color Color
		{
			get { return Color.Red; }
		}

		/// <summary>
		/// Title of the shape, one of FixPointShapes.AvailableShapeTitles; the simple point when
		/// none is stored.
		/// </summary>
		public string Shape
		{
			get
			{
				string shape = this.storage["Shape"];
				return String.IsNullOrEmpty(shape) ? SimpleFixPointShape.Title : shape;
			}
			set
			{
				this.storage["Shape"] = value;
			}
		}

		/// <summary>
		/// Size in degrees of visual angle.
		/// </summary>
		public float Size
		{
			get { return (float)Formatter.Parse(this.storage["Size"], 1.0); }
			set { this.storage["Size"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Position in percent of the screen's width and height; the centre by default.
		/// </summary>
		public Point RelativePosition
		{
			get { return Formatter.Parse(this.storage["RelativePosition"] ?? String.Empty, new Point(50, 50)); }
			set { this.storage["RelativePosition"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Seconds between attention checks, on average.
		/// </summary>
		public int Timeout
		{
			get { return Formatter.Parse(this.storage["Timeout"], 10); }
			set { this.storage["Timeout"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// The settings kept for the given shape type, with defaults for what is not stored.
		/// </summary>
		public ColorChangeFixPointShapeSettings GetSettingsForFixPointShape(Type shapeType)
		{
			ColorChangeFixPointShapeSettings settings = new ColorChangeFixPointShapeSettings();
			settings.Deserialize(new ConfigurationStoragePrefixWrapper(this.storage, shapeType.Name));
			return settings;
		}

		public void SetSettingsForFixPointShape(Type shapeType, ColorChangeFixPointShapeSettings settings)
		{
			settings.Serialize(new ConfigurationStoragePrefixWrapper(this.storage, shapeType.Name));
		}
	}
}
