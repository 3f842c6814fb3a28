// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>
	/// The frame's keys, as the host set them. Each key is one bit; the number keys are bits 0 to 9
	/// (key n is 1 &lt;&lt; n), then left, up, right, down, confirm and the two soft keys.
	/// </summary>
	public class Canvas
	{
		public enum UI_Key
		{
			UI_KEY_0 = 0x00000001,
			UI_KEY_1 = 0x00000002,
			UI_KEY_3 = 0x00000008,
			UI_KEY_6 = 0x00000040,
			UI_KEY_7 = 0x00000080,
			UI_KEY_9 = 0x00000200,
			UI_KEY_LEFT = 0x00010000,
			UI_KEY_UP = 0x00020000,
			UI_KEY_RIGHT = 0x00040000,
			UI_KEY_DOWN = 0x00080000,
			/// <summary>Confirm.</summary>
			UI_KEY_BUTTON1 = 0x00100000,
			/// <summary>The soft key under the left soft label.</summary>
			UI_KEY_SOFT1 = 0x00200000,
			/// <summary>The soft key under the right soft label, where the forms put "back".</summary>
			UI_KEY_SOFT2 = 0x00400000,
		}
		/// <summary>Frames between two repeats of a held key.</summary>
		public const int REPEAT_INTERVAL = 4;
		private const int KEY_BITS = 23;

		public readonly int B_UP = (int)UI_Key.UI_KEY_UP;
		public readonly int B_DOWN = (int)UI_Key.UI_KEY_DOWN;
		public readonly int B_LEFT = (int)UI_Key.UI_KEY_LEFT;
		public readonly int B_RIGHT = (int)UI_Key.UI_KEY_RIGHT;
		/// <summary>The button the forms confirm with.</summary>
		public readonly int B_B = (int)UI_Key.UI_KEY_BUTTON1;

		private int held_;
		private int pulse_;
		private int repeat_;
		/// <summary>Frames each key bit has been held, this frame included.</summary>
		private int[] heldFrames_ = new int[KEY_BITS];

		public Canvas()
		{
		}
		/// <summary>
		/// Sets the keys held this frame; called once a frame before the forms' Update. A key is
		/// pulsed in the frame it goes down, and repeats then and every REPEAT_INTERVAL frames after
		/// while it stays down.
		/// </summary>
		public void SetKeys(int heldBits)
		{
			pulse_ = heldBits & ~held_;
			held_ = heldBits;
			repeat_ = 0;
			for (int i = 0; i < KEY_BITS; i++) {
				if ((heldBits & (1 << i)) == 0) {
					heldFrames_[i] = 0;
					continue;
				}
				heldFrames_[i]++;
				if ((heldFrames_[i] - 1) % REPEAT_INTERVAL == 0) {
					repeat_ |= 1 << i;
				}
			}
		}
		/// <summary>Whether any of the keys is held.</summary>
		public bool CheckKeyState(int key) { return (held_ & key) != 0; }
		/// <summary>Whether any of the keys went down this frame.</summary>
		public bool CheckKeyPulse(int key) { return (pulse_ & key) != 0; }
		/// <summary>Whether any of the keys went down this frame or repeats this frame.</summary>
		public bool CheckKeyRepeat(int key) { return (repeat_ & key) != 0; }

		/// <summary>
		/// The bit of a host key name: UP, DOWN, LEFT, RIGHT, A (confirm), B (back, the right soft
		/// key), or a key constant's own name (UI_KEY_*, CRInput's ARROW_* and BTN_A, B_*). 0 for an
		/// unknown name.
		/// </summary>
		public static int KeyOf(string name)
		{
			switch (name) {
				case "UP": case "ARROW_UP": case "B_UP": return (int)UI_Key.UI_KEY_UP;
				case "DOWN": case "ARROW_DOWN": case "B_DOWN": return (int)UI_Key.UI_KEY_DOWN;
				case "LEFT": case "ARROW_LEFT": case "B_LEFT": return (int)UI_Key.UI_KEY_LEFT;
				case "RIGHT": case "ARROW_RIGHT": case "B_RIGHT": return (int)UI_Key.UI_KEY_RIGHT;
				case "A": case "BTN_A": case "B_B": return (int)UI_Key.UI_KEY_BUTTON1;
				case "B": return (int)UI_Key.UI_KEY_SOFT2;
			}
			UI_Key k;
			if (name != null && name.StartsWith("UI_KEY_") && System.Enum.TryParse(name, out k)) {
				return (int)k;
			}
			return 0;
		}
	}
}
