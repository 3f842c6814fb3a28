namespace game
{
	public class GameUtil
	{
		private static System.Random random_ = new System.Random();

		/// <summary>A random int from 0 to n - 1.</summary>
		public static int Random(int n)
		{
			return random_.Next(n);
		}

		/// <summary>
		/// Maps value from the range [inMin, inMax] linearly onto [outMin, outMax]. With clamp,
		/// a value outside the input range is held at its nearer end first.
		/// </summary>
		public static int RateConvert(int value, int inMin, int inMax, int outMin, int outMax, bool clamp)
		{
			if (clamp) {
				value = System.Math.Max(value, System.Math.Min(inMin, inMax));
				value = System.Math.Min(value, System.Math.Max(inMin, inMax));
			}
			// An empty input range has only one point, which maps to outMin.
			if (inMax == inMin) {
				return outMin;
			}
			return (int)(outMin + (long)(value - inMin) * (outMax - outMin) / (inMax - inMin));
		}

		/// <summary>
		/// Draws an index of rates at random, each index weighted by its rate.
		/// </summary>
		public static int GetAryRateIndex2(int[] rates)
		{
			int sum = 0;
			for (int i = 0; i < rates.Length; i++) {
				sum += rates[i];
			}
			int rnd = Random(sum);
			for (int i = 0; i < rates.Length; i++) {
				if (rnd < rates[i]) {
					return i;
				}
				rnd -= rates[i];
			}
			return rates.Length - 1;
		}

		/// <summary>
		/// Height at t of a hop lasting time that peaks at height halfway: 0 at t 0 and t time.
		/// </summary>
		public static float GetParabolaPos(float height, int time, int t)
		{
			// The height at t of a hop that leaves the ground at 0, peaks at height halfway and
			// lands at time.
			if (time <= 0 || t <= 0 || t >= time) {
				return 0f;
			}
			return 4f * height * t * (time - t) / ((float)time * time);
		}

		public static float GetParabolaValue(int height, int time, int t)
		{
			return GetParabolaPos(height, time, t);
		}
	}
}
