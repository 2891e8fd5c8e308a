/*
 * Keeps a square grid of scored slots, with x and y each from -60 to 60, stored in a flat array of
 * 121 × 121 entries that stay null until first touched through the indexer. Test results and score
 * changes update slots in place, and the last tested point supplies the current size and contrast.
 * The whole object is saved to and read from a snapshot file with BinaryFormatter, and reading
 * goes through a binder that rejects types outside an allowed set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Anops.Storage;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Anops.Storage.Database;
using AltaRix.SQLite;

namespace Anops.Training
{
	[Serializable]
	internal class TrainingSituation : ISlotMatrix
	{
		public const int LineSize = 2 * SlotCount + 1;
		public const int SlotCount = 60;
		public const float SlotWidth = 1f;
		private readonly Slot[] slots = new Slot[LineSize * LineSize];
		private TrainingPoint lastPoint;
        
        public TrainingSituation()
		{
		}

        /// <summary>
        /// Each non-null slot is cloned rather than shared; lastPoint is not copied, so PointSize
        /// and PointContrast return 1 until the next TestSlot.
        /// </summary>
        public TrainingSituation(TrainingSituation origin)
        {
            if (origin != null)
            {
                for (int i = 0; i < slots.Length; i++)
                {
                    slots[i] = origin.slots[i] != null ? origin.slots[i].Clone() : null;
                }
            }
        }

		public SlotArea Dimension
		{
			get
			{
				// Only slots with at least one test widen the area; slots created by the indexer
				// or EnscoreSlot alone do not count.
				SlotArea result = SlotArea.Minimal.Clone();
				for (int x = -SlotCount; x <= SlotCount; x++)
				{
					for (int y = -SlotCount; y <= SlotCount; y++)
					{
						int index = SlotIndex(x, y);
						if (this.slots[index] != null && this.slots[index].Tests > 0)
						{
							result.Include(x, y);
						}
					}
				}

				return result;
			}
		}

		public bool IsEmpty
		{
			get 
			{
				for (int i = 0; i < slots.Length; i++)
				{
					if (slots[i] != null)
					{
						return false;
					}
				}

				return true;
			}
		}

		public float PointContrast
		{
			get
			{
				if (lastPoint != null)
				{
					return lastPoint.Contrast;
				}
				else
				{
					return 1f;
				}
			}
		}

		public float PointSize
		{
			get 
			{
				if (lastPoint != null)
				{
					return lastPoint.Size;
				}
				else
				{
					return 1f;
				}
			}
		}

		/// <summary>
		/// Reading a slot creates it when missing, so even a read makes IsSlotEmpty and IsEmpty
		/// false for that position; out-of-range coordinates give null.
		/// </summary>
		public Slot this[int x, int y]
		{
			get 
			{
				if (x >= -SlotCount && x <= SlotCount && y >= -SlotCount && y <= SlotCount)
				{
					int index = SlotIndex(x, y);
					if (slots[index] == null)
					{
						slots[index] = new Slot();
					}

					return slots[index];
				}
				else
				{
					return null;
				}
			}
		}

		public static void Delete(string basepath)
		{
			File.Delete(Filename(basepath));
		}

		/// <summary>
		/// A directory gets training.snapshot inside it, and any other path gets .snapshot
		/// appended, e.g. profile becomes profile.snapshot.
		/// </summary>
		public static string Filename(string basepath)
		{
			if (Directory.Exists(basepath))
			{
				return Path.Combine(basepath, "training.snapshot");
			}
			else
			{
				return basepath + ".snapshot";
			}
		}

		public static TrainingSituation Load(string basepath)
		{
			TrainingSituation result = null;
			if (File.Exists(Filename(basepath)))
			{
                // Any failure to open or read, including a type refused by SnapshotBinder, yields
                // null just as a missing file does.
                try
                {
                    using (FileStream stream = new FileStream(Filename(basepath), FileMode.Open))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        formatter.Binder = new SnapshotBinder();
                        result = (TrainingSituation)formatter.Deserialize(stream);
                        stream.Close();
                    }
                }
                catch { }
			}

			return result;
		}

		public void Clear()
		{
			for (int i = 0; i < slots.Length; i++)
			{
				slots[i] = null;
			}
		}

		public void EnscoreSlot(int x, int y, float scoreDelta)
		{
			Slot slot = this[x, y];
			if (slot != null)
			{
				slot.Score += scoreDelta;
			}
		}

		/// <summary>
		/// Unlike the indexer, this reads without creating a slot, so querying scores leaves the
		/// grid unchanged.
		/// </summary>
		public float GetSlotScore(int x, int y)
		{
			if (x < -SlotCount || x > SlotCount || y < -SlotCount || y > SlotCount)
			{
				return 0f;
			}
			else
			{
				Slot slot = slots[SlotIndex(x, y)];
				if (slot != null)
				{
					return slot.Score;
				}
				else
				{
					return 0f;
				}
			}
		}

		public bool IsSlotEmpty(int x, int y)
		{
			if (x < -SlotCount || x > SlotCount || y < -SlotCount || y > SlotCount)
			{
				return true;
			}
			else
			{
				return slots[SlotIndex(x, y)] == null;
			}
		}

		public IEnumerable<SlotLocation> NonEmptySlots()
		{
			foreach(SlotLocation loc in Dimension.Slots())
			{
				if (!IsSlotEmpty(loc.X, loc.Y))
				{
					yield return loc;
				}
			}
		}

		public void Store(string basepath)
		{
			using (FileStream stream = new FileStream(Filename(basepath), FileMode.Create))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, this);
				stream.Close();
			}
		}

		/// <summary>
		/// Throws for a location outside the grid; otherwise Tests always rises, RecognizedTests
		/// only when the point was seen, and RecognizedShapes only when its shape was also
		/// recognized.
		/// </summary>
		public void TestSlot(TrainingPoint pt)
		{
			int x = pt.Location.X;
			int y = pt.Location.Y;
			Slot slot = this[x, y];

			if (slot == null)
			{
				throw new Exception("Invalid slot in TestSlot");
			}
			else
			{
				lastPoint = pt;

				slot.Tests++;

				if (pt.WasRecognized)
				{
					slot.RecognizedTests++;
					if (pt.WasShapeRecognized)
					{
						slot.RecognizedShapes++;
					}
				}
			}
		}

		/// <summary>
		/// Row-major: (-60,-60) maps to 0, (0,0) to 60*121+60 = 7320, and (60,60) to 14640.
		/// </summary>
		private static int SlotIndex(int x, int y)
		{
			return (y + SlotCount) * LineSize + x + SlotCount;
		}

		/// <summary>
		/// Restricts the types a snapshot may contain to the program's own types and simple values.
		/// </summary>
		private sealed class SnapshotBinder : SerializationBinder
		{
			/// <summary>
			/// Type.GetType with throwOnError false returns null for an unknown type, which is
			/// rejected like a disallowed one.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type))
				{
					throw new SerializationException("Unexpected type in snapshot: " + typeName);
				}

				return type;
			}

			private static bool IsAllowed(Type type)
			{
				// Array types are checked by their element type, and generic types pass only as
				// Nullable or List with every argument allowed in turn.
				while (type.IsArray)
				{
					type = type.GetElementType();
				}

				if (type.IsGenericType)
				{
					Type definition = type.GetGenericTypeDefinition();
					if (definition != typeof(Nullable<>) && definition != typeof(List<>))
					{
						return false;
					}

					foreach (Type argument in type.GetGenericArguments())
					{
						if (!IsAllowed(argument))
						{
							return false;
						}
					}

					return true;
				}

				return type.Assembly == typeof(TrainingSituation).Assembly
					|| type.IsPrimitive || type.IsEnum
					|| type == typeof(string) || type == typeof(decimal)
					|| type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
			}
		}
	}
}
