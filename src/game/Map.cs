namespace game
{
	public class Map
	{
		/// <summary>The size of the map in chips, across and down.</summary>
		public static int MAPCHIP_WNUM;
		public static int MAPCHIP_HNUM;
		/// <summary>
		/// Screen position of each chip, indexed [row][column], each an {x, y} pair.
		/// </summary>
		public static int[][][] MAPCHIP_SPOS;

		/// <summary>
		/// Takes the size of the floor (a new game's, a loaded one's, an extended one's): the chips
		/// across and down, and each chip's screen position, a chip's width and height (the floor
		/// chip's sprite) apart.
		/// </summary>
		public static void SetMapSize(int w, int h)
		{
			MAPCHIP_WNUM = w;
			MAPCHIP_HNUM = h;
			main.AppData apdat = UserData.apdat_;
			int[] spr = apdat.resMapChip_.seb[apdat.mapchipData_[data.MapchipData.baseRoadMapchipData[0]].seb_].GetSprite(0, 0);
			MAPCHIP_SPOS = new int[h][][];
			for (int y = 0; y < h; y++) {
				MAPCHIP_SPOS[y] = new int[w][];
				for (int x = 0; x < w; x++) {
					MAPCHIP_SPOS[y][x] = new int[] { x * spr[4], y * spr[5] };
				}
			}
		}

		/// <summary>
		/// The chip at column x and row y of the map, or null when that address is off the map.
		/// </summary>
		public static Mapchip GetMapchip(int x, int y)
		{
			Mapchip[][] mapchip = UserData.apdat_.mapchip_;
			if (x < 0 || x >= mapchip.Length || y < 0 || y >= mapchip[x].Length) {
				return null;
			}
			return mapchip[x][y];
		}
	}
}
