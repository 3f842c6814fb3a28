/*
 * Checks that AppData.LoadTables reads each tab-separated table under the build output's res
 * folder into an array with one entry per data row of its file. It then spot-checks the parsed
 * fields of one guest and two talks, and the UFO game's play mode. Last, it checks rules that tie
 * tables together: news ids, the first activity's guests, and each tournament's opponents.
 * Expected counts come from re-reading the files with Rows, so the tests follow the data rather
 * than fixed numbers.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace tests
{
	public class DataTablesTests
	{
		private static string[][] Rows(string dir, string file)
		{
			// Drops the first line as the header and skips empty lines, then splits the rest on
			// tabs; a header, two rows and a trailing blank line give two arrays.
			return File.ReadAllLines(Path.Combine(dir, file)).Skip(1).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
		}

		[Fact]
		public void BootLoaderLoadsEveryTableAsInTheFiles()
		{
			string dir = Path.Combine(System.AppContext.BaseDirectory, "res");
			var apdat = new main.AppData();
			apdat.LoadTables(dir);

			Assert.Equal(Rows(dir, "basegame.txt").Length, apdat.baseGameData_.Length);
			Assert.Equal(Rows(dir, "tm.txt").Length, apdat.tmData_.Length);
			Assert.Equal(Rows(dir, "tmbonus.txt").Length, apdat.tmBonusData_.Length);
			Assert.Equal(Rows(dir, "mapchip.txt").Length, apdat.mapchipData_.Length);
			Assert.Equal(Rows(dir, "guest.txt").Length, apdat.guestData_.Length);
			Assert.Equal(Rows(dir, "activity.txt").Length, apdat.activityData_.Length);
			Assert.Equal(Rows(dir, "generation.txt").Length, apdat.generationData_.Length);
			Assert.Equal(Rows(dir, "rankupterm.txt").Length, apdat.rankUpTerm_.Length);
			Assert.Equal(Rows(dir, "hsc.txt").Length, apdat.hscData_.Length);
			Assert.Equal(Rows(dir, "act.txt").Length, apdat.actData_.Length);
			Assert.Equal(Rows(dir, "attack.txt").Length, apdat.attackData_.Length);
			Assert.Equal(Rows(dir, "actchara.txt").Length, apdat.actChara_.Length);
			Assert.Equal(Rows(dir, "item.txt").Length, apdat.itemData_.Length);
			Assert.Equal(Rows(dir, "spcorner.txt").Length, apdat.spCornerData_.Length);
			// talks_ is static on AppData, so it is read through the type, not the loaded
			// instance.
			Assert.Equal(Rows(dir, "talks.txt").Length, main.AppData.talks_.Length);
			Assert.Equal(Rows(dir, "news.txt").Length, apdat.newsTitles_.Length);
			Assert.Equal(Rows(dir, "manual.txt").Length, apdat.manualTexts_.Length);
			Assert.Equal(Rows(dir, "eventmsg.txt").Length, apdat.eventMsgs_.Length);
			Assert.Equal(Rows(dir, "charactersource.txt").Length, apdat.characterSource_.Length);

			// Guest row 3: name, gender, generation, params.
			string[] g = Rows(dir, "guest.txt")[3];
			// The guest's id_ equals its row index, so row 3 of the file is entry 3 of the array.
			data.GuestData guest = apdat.guestData_[3];
			Assert.Equal(3, guest.id_);
			Assert.Equal(g[0], guest.name_);
			Assert.Equal(int.Parse(g[3]), guest.gender_);
			Assert.Equal(int.Parse(g[4]), guest.generation_);
			// Column 12 holds comma-separated integers, so "1,2,3" becomes {1, 2, 3}.
			Assert.Equal(g[12].Split(',').Select(int.Parse).ToArray(), guest.param_);
			// Each guest gets one favour entry per base game.
			Assert.Equal(apdat.baseGameData_.Length, guest.gameFavor_.Length);

			// The talk keeps its fields tab-separated, an empty second page left out.
			string[] t = Rows(dir, "talks.txt")[0];
			Assert.Equal(t[0] + "\t" + t[1] + "\t" + t[2], main.AppData.talks_[0]);
			t = Rows(dir, "talks.txt")[7];
			Assert.Equal(t[0] + "\t" + t[1], main.AppData.talks_[7]);
			Assert.NotNull(data.BaseGameData.gameData_ufo);
			Assert.Equal(4, data.BaseGameData.gameData_ufo.playHow_);
		}

		[Fact]
		public void TablesLeaveTheirJobsResultsInReach()
		{
			var apdat = new main.AppData();
			apdat.LoadTables(Path.Combine(System.AppContext.BaseDirectory, "res"));
			// One news row for each news event id.
			Assert.Equal(main.AppData.EVENT_NEWS_INIT_HSC - main.AppData.EVENT_NEWS_OPEN + 1, apdat.newsTitles_.Length);
			// The first campaign (activity 0) brings a guest who has not come yet.
			Assert.Contains(apdat.guestData_, d => d.appearActGroup_[0] == 0 && d.state_ != 1);
			// No tournament's opponent is one who is or may become the store's and can enter it.
			foreach (data.TMData tm in apdat.tmData_) {
				// ntmGuestData_ holds indexes into guestData_, so each is mapped to its guest
				// before checking.
				Assert.DoesNotContain(tm.ntmGuestData_.Select(i => apdat.guestData_[i]), d =>
					(d.state_ == 1 || d.appearActGroup_[0] >= 0 || d.charaType_ == 1) && tm.IsEntryAble(d));
			}
		}
	}
}
