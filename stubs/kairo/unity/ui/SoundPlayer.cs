// Stand-in for the maker's framework (kairo.unity.ui), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.ui
{
	/// <summary>
	/// Stands in for the engine's audio: it keeps each channel's volume (0 to 255), mute and the
	/// sound it plays, with no device. Channel 0 is the BGM, channel 1 the sound effects.
	/// </summary>
	public class SoundPlayer
	{
		public const int CHANNEL_NUM = 2;
		/// <summary>The channel Play uses.</summary>
		public const int CHANNEL_SE = 1;
		private static SoundPlayer instance_;
		public int[] volume_ = new int[CHANNEL_NUM];
		public bool[] mute_ = new bool[CHANNEL_NUM];
		public Sound[] playing_ = new Sound[CHANNEL_NUM];

		public static SoundPlayer GetInstance()
		{
			if (instance_ == null) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}
		public void SetVolume(int channel, int volume) { volume_[channel] = volume; }
		public void SetMute(int channel, bool mute) { mute_[channel] = mute; }
		public void Play(Sound sound) { playing_[CHANNEL_SE] = sound; }
	}
}
