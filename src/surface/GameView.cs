using System.Collections.Generic;
using kairo.unity.ui;
using kairo.unity.surface;
using kairo.unity.form;

namespace surface
{
	/// <summary>
	/// The game's touch surface. Each frame the forms register their touch areas here, each with
	/// the key it sends when touched.
	/// </summary>
	public class GameView
	{
		/// <summary>The screen the game draws for is 240 x 240.</summary>
		public const int GAME_WIDTH = 240;
		public const int GAME_HEIGHT = 240;

		/// <summary>One touch area registered for the frame.</summary>
		private class Touch
		{
			public int type_;
			public int x_;
			public int y_;
			public int w_;
			public int h_;
			/// <summary>When set, the area is that frame of the sprite set, drawn at x_, y_.</summary>
			public Seb seb_;
			public int sebFrame_;
			public int key_;
			public TouchOption option_;
		}

		private static GameView instance_;
		private List<Touch> touches_ = new List<Touch>();

		public static GameView GetInstance()
		{
			if (instance_ == null) {
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth()
		{
			return GAME_WIDTH;
		}

		public int GetGameHeight()
		{
			return GAME_HEIGHT;
		}

		private static void Add(int type, int x, int y, int w, int h, Seb seb, int sebFrame, int key, TouchOption option)
		{
			Touch t = new Touch();
			t.type_ = type;
			t.x_ = x;
			t.y_ = y;
			t.w_ = w;
			t.h_ = h;
			t.seb_ = seb;
			t.sebFrame_ = sebFrame;
			t.key_ = key;
			t.option_ = option;
			GetInstance().touches_.Add(t);
		}

		public static void AddTouch(int type)
		{
			Add(type, 0, 0, 0, 0, null, 0, 0, null);
		}

		public static void AddTouch(int type, TouchOption option)
		{
			Add(type, 0, 0, 0, 0, null, 0, 0, option);
		}

		public static void AddTouch(int type, int key)
		{
			Add(type, 0, 0, 0, 0, null, 0, key, null);
		}

		public static void AddTouch(int type, int key, TouchOption option)
		{
			Add(type, 0, 0, 0, 0, null, 0, key, option);
		}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h)
		{
			Add(type, x, y, w, h, null, 0, 0, null);
		}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int key)
		{
			Add(type, x, y, w, h, null, 0, key, null);
		}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int key, TouchOption option)
		{
			Add(type, x, y, w, h, null, 0, key, option);
		}

		public static void AddTouch(Graphics g, int type, int x, int y, Seb seb, int sebFrame, int key)
		{
			Add(type, x, y, 0, 0, seb, sebFrame, key, null);
		}

		public static void AddTouch(Graphics g, int type, int x, int y, Seb seb, int sebFrame, int key, TouchOption option)
		{
			Add(type, x, y, 0, 0, seb, sebFrame, key, option);
		}

		/// <summary>Forgets the last frame's touch areas, before the forms draw the next.</summary>
		public void ClearTouch()
		{
			touches_.Clear();
		}

		public TouchEffect AddEffect(int type, int x, int y, int time, int[] arg)
		{
			return TouchEffectManager.GetInstance().Add(new TouchEffect(type, x, y, time, arg));
		}
	}
}
