using data;

namespace game
{
	public class Mapchip
	{
		/// <summary>Index of this chip's data in AppData.mapchipData_.</summary>
		private int mapchipDataId_;
		/// <summary>The machine set on this chip, or null when the chip is empty.</summary>
		private GameMachine gameMachine_;

		public GameMachine GetGameMachine()
		{
			return gameMachine_;
		}

		public MapchipData GetMapchipData()
		{
			return UserData.apdat_.mapchipData_[mapchipDataId_];
		}
	}
}
