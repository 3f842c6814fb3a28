/*
 * Plain fields of one character: id, name, logo index, state, wins.
 */
namespace data
{
	public class ActChara
	{
		public int id_;
		public string name_;
		public int nameLogoIndex_;
		public int state_;
		public int winNum_;
		public bool isAchivePerfect_;
	}
}
