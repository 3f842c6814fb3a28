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
