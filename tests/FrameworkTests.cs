/*
 * Checks the framework under the game. It covers Canvas press, hold and repeat detection and its
 * key-name codes, and FormManager's stack order for Init, Update and Draw and for popping. It also
 * covers Property persistence through files in a temp folder, and Font widths with TextLayout
 * wrapping and centred drawing.
 */
using System.Collections.Generic;
using System.IO;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using Xunit;

namespace tests
{
	public class FrameworkTests
	{
		const int A = (int)Canvas.UI_Key.UI_KEY_BUTTON1;

		[Fact]
		public void PulseOnlyInTheFrameTheKeyGoesDown()
		{
			Canvas c = new Canvas();
			c.SetKeys(A);
			// Each SetKeys call is one frame; a pulse is true only in the frame the key goes from
			// up to down.
			Assert.True(c.CheckKeyPulse(A));
			c.SetKeys(A);
			Assert.False(c.CheckKeyPulse(A));
			Assert.True(c.CheckKeyState(A));
			c.SetKeys(0);
			// A release frame is needed before the key pulses again.
			c.SetKeys(A);
			Assert.True(c.CheckKeyPulse(A));
		}

		[Fact]
		public void RepeatAtPressThenEveryInterval()
		{
			Canvas c = new Canvas();
			List<int> frames = new List<int>();
			// 3 × REPEAT_INTERVAL + 1 frames take in the fourth repeat at frame 3 ×
			// REPEAT_INTERVAL.
			for (int f = 0; f < 3 * Canvas.REPEAT_INTERVAL + 1; f++) {
				c.SetKeys(A);
				if (c.CheckKeyRepeat(A)) frames.Add(f);
			}
			Assert.Equal(new[] { 0, Canvas.REPEAT_INTERVAL, 2 * Canvas.REPEAT_INTERVAL, 3 * Canvas.REPEAT_INTERVAL }, frames);
		}

		[Fact]
		public void HostKeyNamesAgreeWithTheCodesBits()
		{
			Assert.Equal(0x10000, Canvas.KeyOf("LEFT"));
			Assert.Equal(0x20000, Canvas.KeyOf("UP"));
			Assert.Equal(0x40000, Canvas.KeyOf("RIGHT"));
			Assert.Equal(0x80000, Canvas.KeyOf("DOWN"));
			Assert.Equal(0x100000, Canvas.KeyOf("A"));
			Assert.Equal(kairo.unity.CRInput.BTN_A, new Canvas().B_B);
			Assert.Equal(64, Canvas.KeyOf("UI_KEY_6"));
			// An unknown name maps to 0, meaning no key.
			Assert.Equal(0, Canvas.KeyOf("NOPE"));
		}

		class Form : FormBase
		{
			public List<string> log_;
			public string name_;
			public bool popInInit_;
			/// <summary>
			/// When popInInit_ is set, Init pops the form itself and returns the negated result of
			/// Pop, which makes Push report false.
			/// </summary>
			public override bool Init() { log_.Add("init " + name_); return popInInit_ ? !formMan_.Pop() : true; }
			public override bool Update() { log_.Add("update " + name_); return true; }
			public override void Draw(Graphics g) { log_.Add("draw " + name_); }
		}

		[Fact]
		public void FormStack()
		{
			List<string> log = new List<string>();
			FormManager fm = new FormManager(new Canvas(), new Graphics(8, 8));
			Form a = new Form { log_ = log, name_ = "a" }, b = new Form { log_ = log, name_ = "b" };
			fm.Push(a);
			fm.Push(b);
			// Form c pops itself during Init, so Push returns false and b stays on top.
			Assert.False(fm.Push(new Form { log_ = log, name_ = "c", popInInit_ = true }));
			Assert.Same(b, fm.GetTopForm());
			fm.Update();
			fm.DrawAllForms();
			// Only the top form is updated, while every form is drawn from the bottom up.
			Assert.Equal(new[] { "init a", "init b", "init c", "update b", "draw a", "draw b" }, log);
			fm.Pop();
			Assert.Same(a, fm.GetTopForm());
			// This replaces a, the top form, with b, so a single pop leaves the stack empty.
			fm.ChangeCurrentForm(b);
			fm.Pop();
			Assert.Null(fm.GetTopForm());
		}

		[Fact]
		public void PropertyRoundTripThroughAFile()
		{
			// saveDir_ is static and the folder name is unique; the finally deletes it even if an
			// assert fails.
			string dir = Path.Combine(Path.GetTempPath(), "ftest" + System.Guid.NewGuid().ToString("N"));
			Property.saveDir_ = dir;
			try {
				Property p = new Property(2, 1, 1, 1);
				// Loading fails while nothing has been saved yet.
				Assert.False(p.Load(0, 1));
				p.ints[1] = 7;
				p.lngs[0] = 1L << 40;
				p.strs[0] = "店铺";
				p.bytes[0] = new byte[] { 1, 2, 3 };
				Assert.True(p.Save(0, 1));
				Property q = new Property(2, 1, 1, 1);
				Assert.True(q.Load(0, 1));
				Assert.Equal(7, q.ints[1]);
				Assert.Equal(1L << 40, q.lngs[0]);
				Assert.Equal("店铺", q.strs[0]);
				Assert.Equal(new byte[] { 1, 2, 3 }, q.bytes[0]);
			} finally {
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void TextWrapsAtWidthAndNewlines()
		{
			Font f = new Font(12);
			// A CJK character is 12 wide, an ASCII character 6 and '\0' adds nothing, so 12 + 6.
			Assert.Equal(12 + 6, f.StringWidth("店a\0"));
			// A width of 24 fits four ASCII characters (4 × 6) or two CJK characters (2 × 12), and
			// \n forces a break.
			Assert.Equal(new[] { "abcd", "ef", "店店", "店" }, TextLayout.Wrap(f, "abcdef\n店店店", 24));
			Graphics g = new Graphics(240, 240);
			TextLayout.Draw(g, "ab\ncd", 100, 10, 40, 40, 0, 6, Graphics.HCENTER | Graphics.VCENTER);
			// "ab" is 12 wide, so x is 100 + (40 − 12) / 2 = 114. The two lines of 12 with a gap
			// of 6 make 30, so y is 10 + (40 − 30) / 2 = 15, and the second line is at 15 + 18 =
			// 33.
			Assert.Equal(new[] { "114,15 ab", "114,33 cd" }, g.texts_);
		}
	}
}
