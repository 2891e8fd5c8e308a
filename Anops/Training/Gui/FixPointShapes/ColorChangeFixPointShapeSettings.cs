namespace Anops.Training.Gui.FixPointShapes {
	using System;
	using System.Collections.Generic;

	using Anops.Configuration.Storage;
	using Anops.Training.Gui.FixPointShapes.ColorAnimator;

	/// <summary>
	/// Settings of the colour-change fix point: its colour animation and the shapes it changes
	/// between.
	/// </summary>
	public class ColorChangeFixPointShapeSettings : IConfigurationSerializable {
		const int MinChangeShapeIntervalSeconds = 1;
		const int MaxChangeShapeIntervalSeconds = 30;
		const int DefaultChangeShapeIntervalSeconds = 10;

		readonly List<GeometricShape> selectedShapes = new List<GeometricShape>();
		int changeShapeIntervalSeconds = DefaultChangeShapeIntervalSeconds;

		/// <summary>
		/// Defaults: the first animator, the dot alone, a fixed order and a change every 10 seconds.
		/// </summary>
		public ColorChangeFixPointShapeSettings() {
			ColorAnimator = new LabLuminance50AAnimator();
			selectedShapes.Add(GeometricShapes.DOT);
		}

		public ColorChangeFixPointShapeSettings(ColorChangeFixPointShapeSettings other) {
			ColorAnimator = other.ColorAnimator;
			selectedShapes.AddRange(other.SelectedShapes);
			RandomizeShapes = other.RandomizeShapes;
			ChangeShapeIntervalSeconds = other.ChangeShapeIntervalSeconds;
		}

		public IColorAnimator ColorAnimator { get; set; }

		/// <summary>
		/// The shapes the fix point changes between, in their order of appearance.
		/// </summary>
		public List<GeometricShape> SelectedShapes { get { return selectedShapes; } }

		public bool RandomizeShapes { get; set; }

		/// <summary>
		/// Kept within 1 to 30 seconds, the range the settings panel offers.
		/// </summary>
		public int ChangeShapeIntervalSeconds {
			get { return changeShapeIntervalSeconds; }
			set { changeShapeIntervalSeconds = Math.Max(MinChangeShapeIntervalSeconds, Math.Min(MaxChangeShapeIntervalSeconds, value)); }
		}

		public void Serialize(IConfigurationStorage storage) {
			storage["ColorAnimator"] = ColorAnimator.Title;
			ColorAnimator.Serialize(new ConfigurationStoragePrefixWrapper(storage, "ColorAnimator"));
			storage.StoreList("SelectedShapes", selectedShapes);
			storage["RandomizeShapes"] = RandomizeShapes.ToString();
			storage["ChangeShapeIntervalSeconds"] = Formatter.ToString(ChangeShapeIntervalSeconds);
		}

		/// <summary>
		/// Missing or unknown entries keep the values this instance already has.
		/// </summary>
		public void Deserialize(IConfigurationStorage storage) {
			IColorAnimator animator = new ColorAnimatorFacade().getAnimatorForTitle(storage["ColorAnimator"] ?? String.Empty);
			if(animator != null) {
				animator.Deserialize(new ConfigurationStoragePrefixWrapper(storage, "ColorAnimator"));
				ColorAnimator = animator;
			}

			if(storage.containsKey("SelectedShapes")) {
				List<GeometricShape> shapes = storage.ParseList<GeometricShape>("SelectedShapes", GeometricShapes.byName);
				shapes.RemoveAll(shape => shape == null);
				if(shapes.Count > 0) {
					selectedShapes.Clear();
					selectedShapes.AddRange(shapes);
				}
			}

			if(storage.containsKey("RandomizeShapes")) {
				RandomizeShapes = Boolean.TrueString.Equals(storage["RandomizeShapes"]);
			}
			ChangeShapeIntervalSeconds = Formatter.Parse(storage["ChangeShapeIntervalSeconds"], ChangeShapeIntervalSeconds);
		}
	}
}
