using data;

namespace game
{
	public class Mapchip
	{
		/// <summary>Index of this chip's data in AppData.mapchipData_.</summary>
		private int mapchipDataId_;
		/// <summary>The machine set on this chip, or null when the chip is empty.</summary>
		private GameMachine gameMachine_;

		public Mapchip(int mapchipDataId)
		{
			mapchipDataId_ = mapchipDataId;
		}

		/// <summary>Sets the machine on this chip; null empties it.</summary>
		public void SetGameMachine(GameMachine gameMachine)
		{
			gameMachine_ = gameMachine;
		}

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
