using kairo.unity.m3d4.util3d;

namespace game
{
	public class Camera
	{
		/// <summary>The camera's position on the map, shared by every Camera.</summary>
		public static Vector3D pos = new Vector3D();
		/// <summary>The map cursor's position, shared by every Camera.</summary>
		public static Vector3D cursor_pos = new Vector3D();

		/// <summary>The machine that state 0 points the camera at.</summary>
		public GameMachine subGameMachine_;
		/// <summary>The character that state 1 follows.</summary>
		public Human subPlayer_;

		private int state_;

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
