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
		/// Auto door offsets { x, y } per door frame, open and closed.
		/// </summary>
		public static int[][] AUTODOOR_OFFPOS_OPEN = new int[][] {
			new int[] { -8, 0 },
			new int[] { 8, 0 },
		};
		public static int[][] AUTODOOR_OFFPOS_CLOSE = new int[][] {
			new int[] { 0, 0 },
			new int[] { 0, 0 },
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

		public static void DrawMapchip(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			Draw_mapchip(g, x, y, 0, UserData.apdat_.mapchipData_[mapchipDataId], 0, null, frame);
		}

		public static void DrawMapchip2(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			throw new System.NotImplementedException();
		}

		public static void Draw_mapchip(Graphics g, int x, int y, int roof, MapchipData mapchipData, int mode, int[] displayParam, int frame)
		{
			// The chip's sprite frame at (x, y); a shaking display (bit 1 of displayParam[0])
			// lifts it by displayParam[2].
			if (displayParam != null && kairo.unity.util.BitUtil.Check(displayParam[0], 1 << 1)) {
				y -= displayParam[2];
			}
			ResourceManager res = UserData.apdat_.resMapChip_;
			res.seb[mapchipData.seb_].DrawFrame(g, x, y, res.img, frame, -1);
		}

		public static void Setting_mapchipDataOffGPos()
		{
			throw new System.NotImplementedException();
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
