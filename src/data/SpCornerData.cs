using game;

namespace data
{
	public class SpCornerData
	{
		public int id_;
		public string name_;
		public int state_;
		public int flag_;
		public int efValue1_;
		public int efValue2_;
		/// <summary>Not yet seen in the special corner list.</summary>
		public bool new_;
		/// <summary>Whether the corner can be set now (SetBuildable).</summary>
		public bool buildable_;
		/// <summary>The number of corners on the special floor (SetDepartSpFloorInfo).</summary>
		public static int spFloorNum_;

		/// <summary>
		/// Whether the corner counts for the machine: a corner the store has opened (state_ 1),
		/// not the classroom (flag 2), which stands apart from the machines.
		/// </summary>
		public static bool ChSpCornerData(SpCornerData spCornerData, GameMachine gameMachine)
		{
			return spCornerData.state_ == 1 && !kairo.unity.util.BitUtil.Check(spCornerData.flag_, 2);
		}

		public static int GetSetMathDirectInfo(Mapchip mapchip)
		{
			// The frame a machine set on the square takes: the square's build layout pattern.
			return mapchip.GetMapchipData().buildLayoutPattern_;
		}

		public static void SetBuildable()
		{
			// A corner can be set while it is open and the store has a free build square
			// (buildAreaInfo_ 0 and no machine).
			bool freeSquare = false;
			Mapchip[][] map = UserData.apdat_.mapchip_;
			for (int x = 0; map != null && x < map.Length && !freeSquare; x++) {
				for (int y = 0; y < map[x].Length; y++) {
					if (map[x][y].GetGameMachine() == null && map[x][y].GetMapchipData().buildAreaInfo_ == 0) {
						freeSquare = true;
						break;
					}
				}
			}
			SpCornerData[] list = UserData.apdat_.spCornerData_;
			for (int i = 0; i < list.Length; i++) {
				list[i].buildable_ = list[i].state_ == 1 && freeSquare;
			}
		}

		public static void SetDepartSpFloorInfo()
		{
			// The special floor holds the open corners, the classroom (flag 2) aside.
			spFloorNum_ = 0;
			SpCornerData[] list = UserData.apdat_.spCornerData_;
			for (int i = 0; i < list.Length; i++) {
				if (list[i].state_ == 1 && !kairo.unity.util.BitUtil.Check(list[i].flag_, 2)) {
					spFloorNum_++;
				}
			}
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
