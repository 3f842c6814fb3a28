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
