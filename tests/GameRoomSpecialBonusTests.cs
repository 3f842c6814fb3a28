using System.Linq;
using Xunit;
using data;
using form;
using game;
using static tests.StartMenuTalkTests;

namespace tests
{
	/// <summary>The game room: the special bonus page of its finish (79, page 1).</summary>
	public class GameRoomSpecialBonusTests : System.IDisposable
	{
		public void Dispose()
		{
			UserData.GetInstance().gameDataList_.RemoveAllElements();
			UserData.GetInstance().activityCapList_.RemoveAllElements();
		}

		static System.Collections.Generic.IEnumerable<object> Rows(java.util.Vector v)
		{
			return Enumerable.Range(0, v.Size()).Select(i => v.ElementAt(i));
		}

		static java.util.Vector Members(params int[] ids)
		{
			java.util.Vector v = new java.util.Vector();
			foreach (int id in ids) v.AddElement(UserData.apdat_.guestData_[id]);
			return v;
		}

		/// <summary>
		/// Main menu, game room with three men: after the bar, page 1 shows the all-men bonus,
		/// then the text; the bonus's hearts are given at the end.
		/// </summary>
		[Fact]
		public void GameRoomOfMenShowsAndGivesTheAllManBonus()
		{
			var app = StartMenuTalkTests.NewGameNoFlags("店");
			GameData game = new GameData(app.apdat_.baseGameData_[0]);
			GameData devel = GameData.Get_develGameData();
			game.uid_ = devel == null ? 1 : devel.uid_ + 1;
			UserData udat = UserData.GetInstance();
			udat.gameDataList_.AddElement(game);
			udat.heartNum_ = 100;
			udat.activityCapList_ = Members(0, 1, 2);
			int cost = Rows(udat.activityCapList_).Sum(m => ((GuestData)m).GetGRCost());
			StartMenuTalkTests.Steps(app, "A 1 DOWN 1 A 3 A 3 A 3 A 3 A 3 DOWN 1 DOWN 1 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_FINISH, Top(app).type_);
			StartMenuTalkTests.Steps(app, "A 3 A 3 20");
			Assert.Equal(SubForm.PAGE_GAMEROOM_P01_SPBONUS, Top(app).page_);
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 全员男性奖励"));
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" 爱心+10"));
			StartMenuTalkTests.Steps(app, "20 A 3 40 A 3");
			Assert.Equal(SubForm.TYPE_GAMEROOM2_FINISH_BONUS, Top(app).type_);
			Assert.Equal(100 - cost + 10, udat.heartNum_);
		}

		/// <summary>The kinds each party earns, in kind order with the res table's hearts.</summary>
		[Fact]
		public void SpecialBonusRulesFollowTheMembers()
		{
			StartMenuTalkTests.NewGameNoFlags("店");
			System.Func<java.util.Vector, int[]> kinds = v => Rows(v).Select(r => ((int[])r)[0]).ToArray();
			// 小明 and 小红: one generation, a man and a woman.
			Assert.Equal(new[] { SubForm.GAMEROOM_SPBONUS_COMMON_GENERATION }, kinds(SubForm.GetGameRoomSpBonus(Members(1, 3))));
			// 小红, 小丽 and 店长: all women; 美美 and 阿龙: all clerks.
			Assert.Equal(new[] { SubForm.GAMEROOM_SPBONUS_ALL_WOMAN }, kinds(SubForm.GetGameRoomSpBonus(Members(3, 4, 9))));
			Assert.Equal(new[] { SubForm.GAMEROOM_SPBONUS_ALL_CLERK }, kinds(SubForm.GetGameRoomSpBonus(Members(7, 8))));
			// The game room's own random party (generations 0, 1, 1, 2, 2 with the hero): two pairs earn nothing.
			Assert.Empty(SubForm.GetGameRoomSpBonus(Members(0, 1, 3, 2, 9)));
			// Generations 1, 1, 2, 2, 3, 3 and 0, 4: three pairs; with 小翔 and 大山 no 5th (老年) so no all-generation.
			Assert.Equal(new[] { SubForm.GAMEROOM_SPBONUS_2PAIR_3 }, kinds(SubForm.GetGameRoomSpBonus(Members(1, 3, 2, 4, 6, 8, 0, 5))));
			java.util.Vector none = SubForm.GetGameRoomSpBonus(new java.util.Vector());
			Assert.Empty(none);
			int[] row = (int[])SubForm.GetGameRoomSpBonus(Members(3, 4, 9)).ElementAt(0);
			Assert.Equal(UserData.apdat_.grSpBonusValue_[SubForm.GAMEROOM_SPBONUS_ALL_WOMAN], row[1]);
		}
	}
}
