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

		public static bool ChSpCornerData(SpCornerData spCornerData, GameMachine gameMachine)
		{
			throw new System.NotImplementedException();
		}

		public static int GetSetMathDirectInfo(Mapchip mapchip)
		{
			throw new System.NotImplementedException();
		}

		public static void SetBuildable()
		{
			throw new System.NotImplementedException();
		}

		public static void SetDepartSpFloorInfo()
		{
			throw new System.NotImplementedException();
		}

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
