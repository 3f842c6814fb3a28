using System.Linq;
using Xunit;
using data;
using form;
using game;
using kairo.unity.ui;

namespace tests
{
	/// <summary>J9 vacation campaign, J14 game room, J15 guests arriving.</summary>
	public class J9J14J15Tests
	{
		static void Steps(main.AppMain app, string steps)
		{
			StartMenuTalkTests.Steps(app, steps);
		}

		static SubForm Top(main.AppMain app)
		{
			return app.formMan_.GetTopForm() as SubForm;
		}

		/// <summary>A new game whose store has one game (the first base game) built.</summary>
		static main.AppMain NewGameWithGame()
		{
			var app = StartMenuTalkTests.NewGame("店");
			GameData game = new GameData(app.apdat_.baseGameData_[0]);
			game.uid_ = 1;
			UserData.GetInstance().gameDataList_.AddElement(game);
			return app;
		}

		[Fact]
		public void Scratch()
		{
			var app = NewGameWithGame();
			UserData udat = UserData.GetInstance();
			udat.heartNum_ = 100;
			if (System.Environment.GetEnvironmentVariable("H5PUSH") != null) app.formMan_.Push(new SubForm(int.Parse(System.Environment.GetEnvironmentVariable("H5PUSH"))));
			foreach (string s in (System.Environment.GetEnvironmentVariable("H5STEPS") ?? "").Split(';')) {
				Steps(app, s);
				System.Console.WriteLine("== " + s + " top=" + (Top(app) == null ? "-" : Top(app).type_.ToString()));
				System.Console.WriteLine(string.Join("\n", app.graphics_.texts_.Skip(4)));
			}
		}
	}
}
