using game;
using kairo.unity.ui;

namespace data
{
	public class MapchipData
	{
		/// <summary>
		/// Alpha of auto doors and of windows, 0..254 (the debug menu steps them by 5).
		/// </summary>
		public static int AUTODOOR_ALPHA = 128;
		public static int WINDOW_ALPHA = 128;
		/// <summary>
		/// Auto door offsets, three values for each of the six door patterns the debug menu steps
		/// through, open and closed. The door art is missing, so past the first two they are 0.
		/// </summary>
		public static int[][] AUTODOOR_OFFPOS_OPEN = new int[][] {
			new int[] { -8, 0, 0 },
			new int[] { 8, 0, 0 },
			new int[3], new int[3], new int[3], new int[3],
		};
		public static int[][] AUTODOOR_OFFPOS_CLOSE = new int[][] {
			new int[3], new int[3], new int[3], new int[3], new int[3], new int[3],
		};
		/// <summary>
		/// Mapchip data ids of the floors a store can have, chosen by UserData.mapchipFloorId_.
		/// </summary>
		public static int[] baseRoadMapchipData = { 0, 1 };

		public int id_;
		public int seb_;
		public int depth_;
		public int[][] depthOption_;
		public int[][] offPos_;
		public int buildAreaInfo_;
		public int buildLayoutPattern_;
		public int flag_;

		/// <summary>The chip's sprite (resMapChip_ seb_) with its top left at x, y.</summary>
		public static void DrawMapchip(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			Draw_mapchip(g, x, y, 0, UserData.apdat_.mapchipData_[mapchipDataId], 1, null, frame);
		}

		/// <summary>The chip's sprite centred on x, y.</summary>
		public static void DrawMapchip2(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			kairo.unity.ui.Seb seb = UserData.apdat_.resMapChip_.seb[UserData.apdat_.mapchipData_[mapchipDataId].seb_];
			int[] spr = seb.GetSprite(frame, 0);
			DrawMapchip(g, x - spr[4] / 2, y - spr[5] / 2, mapchipDataId, frame);
		}

		/// <summary>
		/// The chip's sprite at x, y; a shaking display (displayParam [0] bit 1) moves it across by
		/// the shake amount [2].
		/// </summary>
		public static void Draw_mapchip(Graphics g, int x, int y, int roof, MapchipData mapchipData, int mode, int[] displayParam, int frame)
		{
			if (displayParam != null && kairo.unity.util.BitUtil.Check(displayParam[0], 2)) {
				x += displayParam[2];
			}
			main.AppData apdat = UserData.apdat_;
			apdat.DrawSeb(g, x, y, apdat.resMapChip_.seb[mapchipData.seb_], apdat.resMapChip_.img[mapchipData.seb_], frame);
		}

		/// <summary>
		/// Rebuilds what the drawing derives from the chips' offsets (offPos_) after one is edited.
		/// The chips' art, which those offsets place, is missing, so nothing is derived and kept.
		/// </summary>
		public static void Setting_mapchipDataOffGPos()
		{
		}

		/// <summary>
		/// The base game drawn with this mapchip, or null when none is.
		/// </summary>
		public BaseGameData GetGameData()
		{
			BaseGameData[] list = UserData.apdat_.baseGameData_;
			for (int i = 0; i < list.Length; i++) {
				if (list[i].mapchipDataId_ == id_) return list[i];
			}
			return null;
		}
	}
}
