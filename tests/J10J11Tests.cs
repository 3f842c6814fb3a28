using System;
using System.Linq;
using Xunit;
using data;
using form;
using game;

namespace tests
{
	/// <summary>J10 game development and J11 activity plan, driven through the program's frames.</summary>
	public class J10J11Tests
	{
		const int A = 0x00100000, B = 0x00400000, UP = 0x00020000, DOWN = 0x00080000, LEFT = 0x00010000, RIGHT = 0x00040000;

		static main.AppMain Boot()
		{
			var app = new main.AppMain();
			app.Start();
			for (int i = 0; i < 3; i++) {
				app.Update(0);
			}
			return app;
		}

		static void Keys(main.AppMain app, params int[] keys)
		{
			foreach (int k in keys) {
				app.Update(k);
			}
		}

		static SubForm Open(main.AppMain app, SubForm form)
		{
			app.formMan_.Push(form);
			app.Update(0);
			return form;
		}

		static SubForm Top(main.AppMain app)
		{
			return app.formMan_.GetTopForm() as SubForm;
		}

		[Fact]
		public void ActivityPlanRunsAChosenPlanAndPaysItsCost()
		{
			var app = Boot();
			ActivityData[] acts = app.apdat_.activityData_;
			acts[1].ChangeState(1);
			app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY] = 1000;
			var udat = UserData.GetInstance();
			int hearts = udat.heartNum_;
			Open(app, new SubForm(SubForm.TYPE_APLAN_TOP_NEWVER));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + acts[1].name_));
			Keys(app, DOWN, A, 0);
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER_P2, Top(app).type_);
			Keys(app, A, 0);
			Assert.Equal(SubForm.TYPE_APLAN_TOP_FINISH, Top(app).type_);
			Assert.Equal(1000 - acts[1].cost_, app.apdat_.save_.lngs[main.AppData.SAVEL_MONEY]);
			Keys(app, A, 0, A, 0);
			Assert.Equal(hearts + acts[1].effect_[1], udat.heartNum_);
			Assert.Equal(SubForm.TYPE_APLAN_TOP_NEWVER, Top(app).type_);
		
		}

		/// <summary>A game of base 0 with uid 1 to develop, and item 6 (a genre cost) held twice.</summary>
		static GameData SetUpDevelopment(main.AppMain app)
		{
			var udat = UserData.GetInstance();
			var game = GameData.GetPlainGameData(0);
			game.uid_ = 1;
			udat.gameDataList_.AddElement(game);
			app.apdat_.itemData_[6].haveNum_ = 2;
			return game;
		}

		[Fact]
		public void DevelopmentTopChoosesGameAndItemsThenStarts()
		{
			var app = Boot();
			var game = SetUpDevelopment(app);
			var udat = UserData.GetInstance();
			Open(app, new SubForm(SubForm.TYPE_DEVEL_NV_TOP));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 要开发的游戏机"));
			Keys(app, A, 0);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_SELE_GAME, Top(app).type_);
			Keys(app, A, 0);
			Assert.Equal(1, udat.develParam_[UserData.DEVELPARAM_GAME]);
			Keys(app, DOWN, 0, DOWN, 0, A, 0);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_SELE_ITEM, Top(app).type_);
			Keys(app, A, 0);
			Assert.Equal(1, app.apdat_.itemData_[6].haveNum_);
			Assert.Equal(app.apdat_.itemData_[6].develGenreCost_, udat.GetDevelItemCost());
			Assert.Equal(1, game.GetDevelItemNum());
			Keys(app, 0x00200000, 0);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_TOP, Top(app).type_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" " + game.name_));
			Keys(app, DOWN, 0, A, 0);
			Assert.Equal(1, game.GetBaseGameData().develNum_);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_ANIME_ITEM, Top(app).type_);
			for (int i = 0; i < 200; i++) {
				app.Update(0);
			}
			Keys(app, A, 0);
			Assert.Equal(SubForm.TYPE_DEVEL_NV_PARAMUP2, Top(app).type_);
			for (int i = 0; i < 8; i++) {
				Keys(app, A, 0);
			}
			Assert.Equal(UserData.DEVELPARAMSTATE_DEVELPARAUP_FINISH, udat.develParam_[UserData.DEVELPARAM_STATE]);
			int gen = game.GetGenerationPopular(1);
			Keys(app, A, 0);
			Assert.Equal(1, game.setInfo_);
			Assert.Equal(gen + app.apdat_.itemData_[6].develGenerationPopular_[1], game.GetGenerationPopular(1));
			Assert.NotEqual(SubForm.TYPE_DEVEL_NV_PARAMUP2, Top(app).type_);
		}
	}
}
