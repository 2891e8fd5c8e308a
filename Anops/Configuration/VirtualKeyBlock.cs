/*
 * Models named groups of input bindings and the four single-input kinds they are built from: a
 * typed character, an unmodified special key, a key pressed with modifiers and a mouse button. A
 * block answers Conflicts and Matches by asking its keys in order and returning true at the first
 * hit, so it matches when any member does. Each single kind reports a conflict only with another
 * key of its own class holding the same value, so a character key never conflicts with a special
 * key. In XML a block is written as its title alone, and reading resolves that title through
 * VirtualKeyBlocks and copies the found block's keys.
 */
using System.Windows.Forms;
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Anops.Configuration
{
	internal sealed class VirtualKeyBlock : IXmlSerializable, IVirtualKey
	{
		private IVirtualKey[] keys;
		private string title;

		/// <summary>
		/// Leaves title and keys null; ReadXml has to run before Conflicts or Matches, which loop
		/// over keys.
		/// </summary>
		public VirtualKeyBlock()
		{
		}
		public VirtualKeyBlock(string title, IVirtualKey key) : this(title, new IVirtualKey[] { key })
		{
		}
		public VirtualKeyBlock(string title, params IVirtualKey[] keys)
		{
			this.title = title;
			this.keys = keys;
		}

		public string Title
		{
			get { return this.title; }
		}

		public bool Conflicts(IVirtualKey other)
		{
			foreach (var key in this.keys)
				if (key.Conflicts(other))
					return true;
			return false;
		}
		/// <summary>
		/// Tests every key of other against all keys here; a null block never conflicts.
		/// </summary>
		public bool Conflicts(VirtualKeyBlock other)
		{
			if (other == null)
				return false;
			foreach (var key in other.keys)
				if (this.Conflicts(key))
					return true;
			return false;
		}
		/// <summary>
		/// Equality and the hash use only the title, so two blocks with equal titles but different
		/// keys count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is VirtualKeyBlock && String.Equals(this.title, ((VirtualKeyBlock)obj).Title);
		}
		public override int GetHashCode()
		{
			if (this.title == null)
				return base.GetHashCode();
			return this.title.GetHashCode();
		}
		public XmlSchema GetSchema()
		{
			return null;
		}
		public bool Matches(KeyEventArgs e)
		{
			foreach (var key in this.keys)
				if (key.Matches(e))
					return true;
			return false;
		}
		public bool Matches(MouseEventArgs e)
		{
			foreach (var key in this.keys)
				if (key.Matches(e))
					return true;
			return false;
		}
		public bool Matches(KeyPressEventArgs e)
		{
			foreach (var key in this.keys)
				if (key.Matches(e))
					return true;
			return false;
		}
		public void ReadXml(System.Xml.XmlReader reader)
		{
			// The element text is taken as the title; ReadEndElement then consumes the closing
			// tag.
			VirtualKeyBlock result = VirtualKeyBlocks.Find(reader.ReadString());
			reader.ReadEndElement();
			this.title = result.Title;
			this.keys = result.keys;
		}
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(this.Title);
		}
	}
	internal sealed class VirtualCharKey : IVirtualKey
	{
		private readonly char character;

		public VirtualCharKey(char character)
		{
			this.character = character;
		}

		public static VirtualCharKey[] Build(string characters)
		{
			// One key per character, in order: "ab" yields a key for 'a' and one for 'b'.
			VirtualCharKey[] keys = new VirtualCharKey[characters.Length];
			for (int k = 0; k < characters.Length; ++k)
				keys[k] = new VirtualCharKey(characters[k]);
			return keys;
		}
		public bool Conflicts(IVirtualKey other)
		{
			// Compares the characters as strings ignoring case under the current culture, so 'a'
			// and 'A' conflict.
			return
				other is VirtualCharKey &&
				((VirtualCharKey)other).character.ToString().Equals(this.character.ToString(),
				StringComparison.CurrentCultureIgnoreCase);
		}
		public bool Matches(KeyEventArgs e)
		{
			return false;
		}
		public bool Matches(MouseEventArgs e)
		{
			return false;
		}
		public bool Matches(KeyPressEventArgs e)
		{
			return e.KeyChar.ToString().Equals(this.character.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}
	}
	internal sealed class VirtualSpecialKey : IVirtualKey
	{	// represents a single special key (e.g. Return or Space)
		private readonly Keys key; // a single key (no combinations)

		public VirtualSpecialKey(Keys key)
		{
			this.key = key;
		}

		public bool Conflicts(IVirtualKey other)
		{
			return other is VirtualSpecialKey && ((VirtualSpecialKey)other).key.Equals(this.key);
		}
		public bool Matches(KeyEventArgs e)
		{
			// KeyData carries modifier bits, and requiring no modifiers means Shift+Return does
			// not match a Return binding.
			return e.Modifiers == Keys.None && e.KeyData == this.key;
		}
		public bool Matches(MouseEventArgs e)
		{
			return false;
		}
		public bool Matches(KeyPressEventArgs e)
		{
			return false;
		}
	}
	internal sealed class VirtualModifierKey : IVirtualKey
	{	// matches key combinations such as "ctrl+shift+M" (meaning a key is included)
		private readonly Keys key;

		public VirtualModifierKey(Keys key)
		{
			this.key = key;
		}

		public bool Conflicts(IVirtualKey other)
		{
			return other is VirtualModifierKey && ((VirtualModifierKey)other).key.Equals(this.key);
		}
		/// <summary>
		/// For key M, Ctrl+M and Ctrl+Shift+M both match because only KeyCode is compared, while M
		/// alone does not.
		/// </summary>
		public bool Matches(KeyEventArgs e)
		{
			// Needs at least one modifier held, and then matches only when the pressed key is this
			// modifier key itself.
			return e.Modifiers != Keys.None && e.KeyCode == this.key;
		}
		public bool Matches(MouseEventArgs e)
		{
			return false;
		}
		public bool Matches(KeyPressEventArgs e)
		{
			return false;
		}
	}
	internal sealed class VirtualMouseKey : IVirtualKey
	{	// represents a single mouse key
		private readonly MouseButtons button;

		public VirtualMouseKey(MouseButtons button)
		{
			this.button = button;
		}

		public bool Conflicts(IVirtualKey other)
		{
			return other is VirtualMouseKey && ((VirtualMouseKey)other).button.Equals(this.button);
		}
		public bool Matches(KeyEventArgs e)
		{
			return false;
		}
		public bool Matches(MouseEventArgs e)
		{
			// A bitwise test, so a binding that combines buttons, such as Left|Right, matches a
			// click of either.
			return (e.Button & this.button) != 0;
		}
		public bool Matches(KeyPressEventArgs e)
		{
			return false;
		}
	}
}
