/*
 * Attack record that ActData.GetAttackData picks from the attack table by attackId_.
 */
namespace data
{
	public class AttackData
	{
		public int[] atk_range_;
	}
}
