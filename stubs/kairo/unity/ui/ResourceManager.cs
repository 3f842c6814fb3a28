// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>
	/// One resource set: its images, sprite sequences and sounds by index. The art is missing, so
	/// a set holds blank placeholders of a plain size.
	/// </summary>
	public class ResourceManager
	{
		/// <summary>Counts that cover every index the code uses in any set (RESCOM_IMG_* reach 390,
		/// RESCOM_SEB_* 99, RESSOUND_SND_* 26).</summary>
		public const int IMG_NUM = 400;
		public const int SEB_NUM = 100;
		public const int SOUND_NUM = 27;
		/// <summary>The size of a placeholder image and sprite.</summary>
		public const int PLAIN_SIZE = 16;
		public Image[] img;
		public Seb[] seb;
		public Sound[] sound;

		public ResourceManager() : this(IMG_NUM, SEB_NUM, SOUND_NUM)
		{
		}
		public ResourceManager(int imgNum, int sebNum, int soundNum)
		{
			img = new Image[imgNum];
			for (int i = 0; i < imgNum; i++) {
				img[i] = new Image(PLAIN_SIZE, PLAIN_SIZE);
			}
			seb = new Seb[sebNum];
			for (int i = 0; i < sebNum; i++) {
				seb[i] = new Seb(PLAIN_SIZE, PLAIN_SIZE);
			}
			sound = new Sound[soundNum];
			for (int i = 0; i < soundNum; i++) {
				sound[i] = new Sound(i);
			}
		}
	}
}
