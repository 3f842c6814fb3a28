// Tables in res/: one UTF-8 file a table, tab-separated, a header row naming the columns, ids are row order; array cells separate elements with ',' (and rows of a two-level array with ';'), an empty cell is an empty array.
namespace main {
    using System.Collections.Generic;
    using data;
    public partial class AppData {
        /// <summary>
        /// Reads every master data table from dir into the data arrays (they replace the RSRES_XLS
        /// resource).
        /// </summary>
        public void LoadTables(string dir) {
            // One list is reused for every table in turn, and each block below replaces it with
            // the next file's rows before reading them. A block therefore sees only its own
            // table's rows.
            List<Dictionary<string, string>> rows;

            // Generation rows keep only their name and get no id_ field. Their position in
            // generationData_ is their only id.
            rows = ReadTable(dir, "generation.txt");
            // Each array is sized from its table's row count, so the number of non-blank lines
            // after the header decides how many entries exist. A table with only a header yields
            // an empty array.
            generationData_ = new GenerationData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                GenerationData d = new GenerationData();
                d.name_ = rows[i]["name"];
                generationData_[i] = d;
            }

            rows = ReadTable(dir, "mapchip.txt");
            mapchipData_ = new MapchipData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                MapchipData d = new MapchipData();
                // id_ is the row's index among the non-blank data lines, so the first data row is
                // id 0. Reordering or removing rows renumbers every later entry.
                d.id_ = i;
                // TableInt throws KeyNotFoundException when the header lacks the column. It throws
                // FormatException when the cell is empty or not an integer, so every integer
                // column needs a value in every row.
                d.seb_ = TableInt(r, "seb");
                d.depth_ = TableInt(r, "depth");
                // Two-level arrays: a cell such as "1,2;3" becomes {{1,2},{3}}, and an empty cell
                // gives a zero-length outer array.
                d.depthOption_ = TableInts2(r, "depthOption");
                d.offPos_ = TableInts2(r, "offPos");
                d.buildAreaInfo_ = TableInt(r, "buildAreaInfo");
                d.buildLayoutPattern_ = TableInt(r, "buildLayoutPattern");
                d.flag_ = TableInt(r, "flag");
                mapchipData_[i] = d;
            }

            rows = ReadTable(dir, "basegame.txt");
            baseGameData_ = new BaseGameData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                BaseGameData d = new BaseGameData();
                d.id_ = i;
                // String columns are stored as the raw cell text, so an empty cell gives an empty
                // string rather than null.
                d.name_ = r["name"];
                d.nameInitSet_ = r["nameInitSet"];
                d.icon_ = TableInt(r, "icon");
                d.mapchipDataId_ = TableInt(r, "mapchipDataId");
                d.state_ = TableInt(r, "state");
                d.flag_ = TableInt(r, "flag");
                d.playHow_ = TableInt(r, "playHow");
                d.playInfo_ = TableInt(r, "playInfo");
                d.buildType_ = TableInt(r, "buildType");
                d.buildTabType_ = TableInt(r, "buildTabType");
                d.preparation_ = TableInt(r, "preparation");
                d.hscNeedParamId_ = TableInt(r, "hscNeedParamId");
                // TableInts gives a one-level array: "10,20,30" becomes {10,20,30}, and an empty
                // cell gives a zero-length array.
                d.gameRoomUpValue_ = TableInts(r, "gameRoomUpValue");
                d.param_ = TableInts(r, "param");
                d.dataParam_ = TableInts(r, "dataParam");
                d.generationPopular_ = TableInts(r, "generationPopular");
                d.develCapacity_ = TableInt(r, "develCapacity");
                baseGameData_[i] = d;
                // The key column names the base games that other code picks out by kind.
                switch (r["key"]) {
                    // Rows whose key matches none of these cases leave the static fields
                    // untouched. If two rows share a key, the later row's object is kept, because
                    // each match overwrites the field.
                    case "drive": BaseGameData.gameData_drive = d; break;
                    case "race": BaseGameData.gameData_race = d; break;
                    case "shoting": BaseGameData.gameData_shoting = d; break;
                    case "tmUse": BaseGameData.gameData_tmUse = d; break;
                    case "ufo": BaseGameData.gameData_ufo = d; break;
                }
            }

            rows = ReadTable(dir, "item.txt");
            itemData_ = new ItemData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                ItemData d = new ItemData();
                d.id_ = i;
                d.name_ = r["name"];
                d.state_ = TableInt(r, "state");
                d.flag_ = TableInt(r, "flag");
                d.rankShop_ = TableInt(r, "rankShop");
                d.price_ = TableInts(r, "price");
                d.develGenreCost_ = TableInt(r, "develGenreCost");
                d.develGenerationPopular_ = TableInts(r, "develGenerationPopular");
                d.develGenderPopular_ = TableInts(r, "develGenderPopular");
                d.tenantItemUp_ = TableInts(r, "tenantItemUp");
                d.tmJoinPrizeLv_ = TableInt(r, "tmJoinPrizeLv");
                d.ufoItemGetParam_ = TableInts(r, "ufoItemGetParam");
                d.ufoItemType_ = TableInt(r, "ufoItemType");
                d.ufoParam_ = TableInts(r, "ufoParam");
                itemData_[i] = d;
                // The trophy column is read but not stored on the item. When several rows carry 1,
                // the last of them ends up in itemData_trophy_; when none do, the field keeps
                // whatever it held before this call.
                if (TableInt(r, "trophy") == 1) ItemData.itemData_trophy_ = d;
            }

            // The guest table has to be read after item.txt, because each guest's ufoGetItem_
            // array below is sized from itemData_.Length.
            rows = ReadTable(dir, "guest.txt");
            guestData_ = new GuestData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                GuestData d = new GuestData();
                d.id_ = i;
                d.name_ = r["name"];
                d.state_ = TableInt(r, "state");
                d.charaType_ = TableInt(r, "charaType");
                d.gender_ = TableInt(r, "gender");
                d.generation_ = TableInt(r, "generation");
                d.faceImg_ = TableInt(r, "faceImg");
                d.faceIndex_ = TableInt(r, "faceIndex");
                d.bodyImg_ = TableInt(r, "bodyImg");
                d.uniform_ = TableInt(r, "uniform");
                d.tmUseChara_ = TableInt(r, "tmUseChara");
                d.tmJoinCommentId_ = TableInt(r, "tmJoinCommentId");
                d.gameLv_ = TableInt(r, "gameLv");
                d.tmEva_ = TableInt(r, "tmEva");
                d.param_ = TableInts(r, "param");
                d.gameFavor_ = TableInts(r, "gameFavor");
                d.appearActGroup_ = TableInts(r, "appearActGroup");
                d.execsScript_appear = r["execsScript_appear"];
                d.execsScript_goodFriend1_ = r["execsScript_goodFriend1"];
                d.execsScript_goodFriend2_ = r["execsScript_goodFriend2"];
                d.execsScript_goodFriend3_ = r["execsScript_goodFriend3"];
                d.clerkData_ = TableInts(r, "clerkData");
                // Play records, one slot a guest or item; they start empty.
                d.goodFriend_ = new int[rows.Count];
                d.goodFriend_appearWin_ = new bool[rows.Count];
                // This array is sized to the item count loaded above, so 30 item rows give each
                // guest 30 flags, one per item id. The goodFriend_ arrays use the guest count
                // instead, giving each guest a slot for every guest row, its own included.
                d.ufoGetItem_ = new bool[itemData_.Length];
                // These record arrays have fixed lengths that come from no table: two slots each
                // for tmInfo_ and tmResult_, and one for medal_.
                d.tmInfo_ = new int[2];
                d.tmResult_ = new int[2];
                d.medal_ = new int[1];
                guestData_[i] = d;
            }

            rows = ReadTable(dir, "tm.txt");
            tmData_ = new TMData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                TMData d = new TMData();
                d.id_ = i;
                d.name_ = r["name"];
                d.explain_ = r["explain"];
                d.state_ = TableInt(r, "state");
                d.type_ = TableInt(r, "type");
                d.month_ = TableInt(r, "month");
                d.entry_type_ = TableInt(r, "entry_type");
                d.entry_value_ = TableInts(r, "entry_value");
                d.joinCost_ = TableInt(r, "joinCost");
                d.dispRank_ = TableInt(r, "dispRank");
                d.prizeGuest_ = TableInt(r, "prizeGuest");
                d.rankUp_ = TableInt(r, "rankUp");
                d.tmJoinPrizeLv_ = TableInt(r, "tmJoinPrizeLv");
                d.ntmChara_ = TableInts(r, "ntmChara");
                d.ntmGuestData_ = TableInts(r, "ntmGuestData");
                // Player names are split on commas without trimming, so "A, B" yields "A" and "
                // B". An empty cell yields no names.
                d.ntmPlayerName_ = TableStrs(r, "ntmPlayerName");
                d.execsScript_prize_ = r["execsScript_prize"];
                d.victoryMoney_ = TableInt(r, "victoryMoney");
                d.victoryHeart_ = TableInt(r, "victoryHeart");
                d.victoryPopular_ = TableInt(r, "victoryPopular");
                // tm_ is the tournament's running record, indices 0..9.
                d.tm_ = new int[10];
                tmData_[i] = d;
            }

            rows = ReadTable(dir, "tmbonus.txt");
            tmBonusData_ = new TMBonusData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                TMBonusData d = new TMBonusData();
                d.id_ = i;
                d.state_ = TableInt(r, "state");
                d.prize_type_ = TableInt(r, "prize_type");
                d.prize_dataId_ = TableInt(r, "prize_dataId");
                d.prize_num_ = TableInt(r, "prize_num");
                d.name_ = r["name"];
                d.term_type_ = TableInt(r, "term_type");
                d.term_value_ = TableInt(r, "term_value");
                tmBonusData_[i] = d;
            }

            rows = ReadTable(dir, "activity.txt");
            activityData_ = new ActivityData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                // Like generation rows, activity rows get no id_, so the array index is the only
                // id.
                ActivityData d = new ActivityData();
                d.name_ = r["name"];
                d.explain_ = r["explain"];
                d.state_ = TableInt(r, "state");
                d.appearRank_ = TableInt(r, "appearRank");
                d.cost_ = TableInt(r, "cost");
                d.effect_ = TableInts(r, "effect");
                d.dispPattern_ = TableInt(r, "dispPattern");
                d.dispFukidashiType_ = TableInt(r, "dispFukidashiType");
                activityData_[i] = d;
            }

            // The vacation campaign's contents (ACTCAPCONTENT_* rows) and, in the last row, the
            // comments common to all of them (ACTCAPCOMMENT_COMMON).
            rows = ReadTable(dir, "actcap.txt");
            // The last row holds only the common comments, so a table of 4 rows gives 3 contents
            // (indices 0 to 2) while ACTCAPCOMMENT gets 4 entries, entry 3 being the common one. A
            // table with no data rows makes contentNum -1, and the array allocation below then
            // throws OverflowException.
            int contentNum = rows.Count - 1;
            // These arrays are static fields of game.UserData, so each call replaces the arrays
            // held there for all users of those fields.
            game.UserData.ACTCAPCONTENT_TALKMSG = new string[contentNum];
            game.UserData.ACTCAPCONTENT_BONUSRATE = new int[contentNum][];
            game.UserData.ACTCAPCONTENT_BONUSVALUE = new int[contentNum][];
            game.UserData.ACTCAPCOMMENT = new string[rows.Count][];
            for (int i = 0; i < rows.Count; i++) {
                // The content columns of the last row are never read, so they may be left empty in
                // that row.
                if (i < contentNum) {
                    game.UserData.ACTCAPCONTENT_TALKMSG[i] = rows[i]["talkMsg"];
                    game.UserData.ACTCAPCONTENT_BONUSRATE[i] = TableInts(rows[i], "bonusRate");
                    game.UserData.ACTCAPCONTENT_BONUSVALUE[i] = TableInts(rows[i], "bonusValue");
                }
                // Comments are read for every row, the last one included. An empty cell gives that
                // entry a zero-length array.
                game.UserData.ACTCAPCOMMENT[i] = TableStrs(rows[i], "comments");
            }

            rows = ReadTable(dir, "rankupterm.txt");
            rankUpTerm_ = new RankUpTerm[rows.Count];
            // termMax becomes the length of the longest terms list. For example, rows with 2, 5
            // and 3 terms give 5, so rankUpTerm_ch holds one flag per term position of the longest
            // row. An empty table gives a zero-length flag array.
            int termMax = 0;
            for (int i = 0; i < rows.Count; i++) {
                RankUpTerm d = new RankUpTerm();
                d.terms_ = TableInts(rows[i], "terms");
                d.values_ = TableInts(rows[i], "values");
                if (d.terms_.Length > termMax) termMax = d.terms_.Length;
                rankUpTerm_[i] = d;
            }
            RankUpTerm.rankUpTerm_ch = new bool[termMax];

            rows = ReadTable(dir, "hsc.txt");
            hscData_ = new HscData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                // HSC, attack and act entries also carry no id_ field and are reached only by
                // array index.
                HscData d = new HscData();
                d.game_ = TableInt(r, "game");
                d.rank_ = TableInt(r, "rank");
                d.cost_ = TableInt(r, "cost");
                d.purposValue_ = TableInt(r, "purposValue");
                hscData_[i] = d;
            }

            rows = ReadTable(dir, "attack.txt");
            attackData_ = new AttackData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                AttackData d = new AttackData();
                // Only atk_range_ is read from attack.txt. ReadTable keeps every header column,
                // but columns no block asks for are simply never used.
                d.atk_range_ = TableInts(rows[i], "atk_range");
                attackData_[i] = d;
            }

            rows = ReadTable(dir, "act.txt");
            actData_ = new ActData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                ActData d = new ActData();
                d.charaId_ = TableInt(r, "charaId");
                d.actId_ = TableInt(r, "actId");
                d.attackId_ = TableInt(r, "attackId");
                d.animeTime_ = TableInts(r, "animeTime");
                actData_[i] = d;
            }

            rows = ReadTable(dir, "actchara.txt");
            actChara_ = new ActChara[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                ActChara d = new ActChara();
                d.id_ = i;
                d.name_ = r["name"];
                d.nameLogoIndex_ = TableInt(r, "nameLogoIndex");
                d.state_ = TableInt(r, "state");
                actChara_[i] = d;
            }

            rows = ReadTable(dir, "spcorner.txt");
            spCornerData_ = new SpCornerData[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                Dictionary<string, string> r = rows[i];
                SpCornerData d = new SpCornerData();
                d.id_ = i;
                d.name_ = r["name"];
                d.state_ = TableInt(r, "state");
                d.flag_ = TableInt(r, "flag");
                d.efValue1_ = TableInt(r, "efValue1");
                d.efValue2_ = TableInt(r, "efValue2");
                spCornerData_[i] = d;
            }

            // A talk is its fields joined by tabs, as the talk code splits it: the speaker, then
            // a page a field (text2 is the second page, left empty for a one-page talk). Row i is
            // the talk of event i.
            rows = ReadTable(dir, "talks.txt");
            talks_ = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                // For speaker "A", text "Hi" and text2 "Bye", the entry is "A\tHi\tBye". With
                // text2 empty it is "A\tHi", with no trailing tab. Cells can never contain tabs
                // themselves, because ReadTable splits lines on them.
                talks_[i] = rows[i]["speaker"] + "\t" + rows[i]["text"];
                if (rows[i]["text2"].Length > 0) {
                    talks_[i] += "\t" + rows[i]["text2"];
                }
            }

            // Only the first data row of newgame.txt is used and later rows are ignored. A file
            // with no data row makes the [0] index throw ArgumentOutOfRangeException.
            Dictionary<string, string> newGame = ReadTable(dir, "newgame.txt")[0];
            newGameMoney_ = TableInt(newGame, "money");
            newGameFlag_ = TableInt(newGame, "flags");
            newGameUniformFlag_ = TableInt(newGame, "uniformFlag");
            // The map width and height go into static fields of game.Map rather than into this
            // object.
            game.Map.MAPCHIP_WNUM = TableInt(newGame, "mapW");
            game.Map.MAPCHIP_HNUM = TableInt(newGame, "mapH");

            rows = ReadTable(dir, "news.txt");
            // The three news arrays are parallel: index i in each comes from data row i.
            newsTypes_ = new int[rows.Count];
            newsTitles_ = new string[rows.Count];
            newsTexts_ = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++) {
                newsTypes_[i] = TableInt(rows[i], "type");
                newsTitles_[i] = rows[i]["title"];
                newsTexts_[i] = rows[i]["text"];
            }

            // Single-column lookups become plain string arrays indexed by row order, and every
            // other column in those files is ignored.
            manualTexts_ = TableColumn(ReadTable(dir, "manual.txt"), "text");
            eventMsgs_ = TableColumn(ReadTable(dir, "eventmsg.txt"), "text");
            characterSource_ = TableColumn(ReadTable(dir, "charactersource.txt"), "source");
            game.UserData.UNIFORM_NAME = TableColumn(ReadTable(dir, "uniform.txt"), "name");
            rows = ReadTable(dir, "grspbonus.txt");
            grSpBonusName_ = TableColumn(rows, "name");
            // grSpBonusValue_ runs parallel to grSpBonusName_, and both are indexed by the same
            // row.
            grSpBonusValue_ = new int[rows.Count];
            for (int i = 0; i < rows.Count; i++) grSpBonusValue_[i] = TableInt(rows[i], "value");
        }

        /// <summary>
        /// The rows of one table file, each a map from column name to cell text.
        /// </summary>
        private static List<Dictionary<string, string>> ReadTable(string dir, string file) {
            // lines[0] is taken as the header, so a file with no lines at all throws
            // IndexOutOfRangeException. A header-only file gives an empty list.
            string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(dir, file), System.Text.Encoding.UTF8);
            string[] header = lines[0].Split('\t');
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            for (int i = 1; i < lines.Length; i++) {
                // Blank lines are skipped and take no id. With a header, row A, a blank line and
                // then row B, A is row 0 and B is row 1.
                if (lines[i].Length == 0) continue;
                string[] cells = lines[i].Split('\t');
                Dictionary<string, string> row = new Dictionary<string, string>();
                // Cells are matched to columns by position. A line with fewer cells than the
                // header gets empty strings for the missing trailing columns, and cells beyond the
                // header's count are dropped.
                for (int c = 0; c < header.Length; c++) {
                    // If two header cells share a name, the later column's cell overwrites the
                    // earlier one in the row map.
                    row[header[c]] = c < cells.Length ? cells[c] : string.Empty;
                }
                rows.Add(row);
            }
            return rows;
        }

        private static string[] TableColumn(List<Dictionary<string, string>> rows, string name) {
            string[] ret = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++) ret[i] = rows[i][name];
            return ret;
        }

        private static int TableInt(Dictionary<string, string> row, string name) {
            // Parsing uses the invariant culture with the default integer style, so a leading sign
            // and surrounding spaces are accepted but thousands separators are not. "-3" gives -3,
            // while "1,000" throws FormatException.
            return int.Parse(row[name], System.Globalization.CultureInfo.InvariantCulture);
        }

        private static int[] TableInts(Dictionary<string, string> row, string name) {
            return TableParseInts(row[name]);
        }

        private static string[] TableStrs(Dictionary<string, string> row, string name) {
            string s = row[name];
            // Elements are neither trimmed nor dropped when empty, so "a,,b" gives three strings
            // with an empty one in the middle.
            return s.Length == 0 ? new string[0] : s.Split(',');
        }

        private static int[][] TableInts2(Dictionary<string, string> row, string name) {
            string s = row[name];
            // An empty cell gives no rows, while an empty segment inside a cell gives an empty
            // row: "1,2;;3" yields {{1,2},{},{3}}.
            if (s.Length == 0) return new int[0][];
            string[] parts = s.Split(';');
            int[][] ret = new int[parts.Length][];
            for (int i = 0; i < parts.Length; i++) ret[i] = TableParseInts(parts[i]);
            return ret;
        }

        private static int[] TableParseInts(string s) {
            // An empty string gives a zero-length array, but an empty element inside a list
            // throws. For example, "4,,5" fails in int.Parse with FormatException.
            if (s.Length == 0) return new int[0];
            string[] parts = s.Split(',');
            int[] ret = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++) {
                ret[i] = int.Parse(parts[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret;
        }
    }
}
