/*
 * Maps each achievement to a numeric ID and to the name string passed to the Steam achievement
 * API. Each ID constant, from END_OF_THE_UNIVERSE = 1 to TWENTY_MILLION = 70, equals the index of
 * the identically spelled string in SUCCESS_API_NAME. Its first entry sits at index 0 alongside
 * ZERO, so callers look up a name with SUCCESS_API_NAME[id]. The class holds no methods and
 * records no progress; it only keeps these two parallel tables, which must change together.
 */
using Overdriven_Strings;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;
using Steamworks;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Whenever the game completes in a difficulty specific way, this is where the association happens. This stores all the awards and the steam
    /// API name for them.
    /// </summary>
    public static class OverdrivenSuccess
    {
        /// <summary>
        /// ZERO matches index 0 of SUCCESS_API_NAME, which keeps the real achievements numbered
        /// from 1 so that their IDs and array positions agree.
        /// </summary>
        public static int ZERO = 0;
        //Add all cases for the game
        #region Cases
        public static int END_OF_THE_UNIVERSE = 1;
        public static int TIME_COMMANDER = 2;
        public static int ANTI_BOMB_SHIP = 3;
        public static int IMMORTAL = 4;
        public static int ASTEROIDS_CHALLENGER = 5;
        public static int TIME_MASTER = 6;
        public static int VALIANT_KNIGHT = 7;
        public static int THREATENED_SPECIES = 8;
        public static int THE_COWLECTOR = 9;
        /// <summary>
        /// ALIEN_ARTIFACTS_15 (10) and ALIEN_ARTIFACTS_ALL (11) are adjacent, while
        /// ALIEN_ARTIFACTS_20 is 55, so the numeric order of these IDs does not follow the artifact
        /// count in their names.
        /// </summary>
        public static int ALIEN_ARTIFACTS_15 = 10;
        public static int ALIEN_ARTIFACTS_ALL = 11;
        /// <summary>
        /// The HARDCORE_GAMER_DEGREE series is not contiguous: degrees 1 to 7 are 12 to 18, but
        /// degree 8 is 42, 9 is 43 and 10 is 53, so a degree's ID cannot be computed as 11 plus the
        /// degree; use the named constant instead.
        /// </summary>
        public static int HARDCORE_GAMER_DEGREE_1 = 12;
        public static int HARDCORE_GAMER_DEGREE_2 = 13;
        public static int HARDCORE_GAMER_DEGREE_3 = 14;
        public static int HARDCORE_GAMER_DEGREE_4 = 15;
        public static int HARDCORE_GAMER_DEGREE_5 = 16;
        public static int HARDCORE_GAMER_DEGREE_6 = 17;
        public static int HARDCORE_GAMER_DEGREE_7 = 18;
        public static int THE_HARDCORE_GAMER = 19;
        public static int OVERDRIVEN = 20;
        /// <summary>
        /// COLOR_REFLEX_1 to COLOR_REFLEX_4 are contiguous, 21 to 24, so COLOR_REFLEX_1 + (n - 1)
        /// gives level n; for n = 3 that is 23.
        /// </summary>
        public static int COLOR_REFLEX_1 = 21;
        public static int COLOR_REFLEX_2 = 22;
        public static int COLOR_REFLEX_3 = 23;
        public static int COLOR_REFLEX_4 = 24;
        public static int LINE_SCORER = 25;
        /// <summary>
        /// NIGHTMARE_1 to NIGHTMARE_8 run from 26 to 33, but NIGHTMARE_MEATBALLS (44),
        /// NIGHTMARE_WORMHOLE (45) and NIGHTMARE_TECH (54) lie outside that range, so a check for
        /// 26 to 33 does not cover them.
        /// </summary>
        public static int NIGHTMARE_1 = 26;
        public static int NIGHTMARE_2 = 27;
        public static int NIGHTMARE_3 = 28;
        public static int NIGHTMARE_4 = 29;
        public static int NIGHTMARE_5 = 30;
        public static int NIGHTMARE_6 = 31;
        public static int NIGHTMARE_7 = 32;
        public static int NIGHTMARE_8 = 33;
        public static int OVERDRIVEN_RELOADED = 34;
        public static int END_OF_THE_WORLD = 35;
        public static int OCTOPUS_SAVED = 36;
        public static int OCTOPUS_KILLED = 37;
        public static int TO_THE_END = 38;
        public static int ONE_CC = 39;
        public static int MEATBALL_FOR_ME_PLZ = 40;
        public static int WORMHOLE_EXTREME = 41;
        public static int HARDCORE_GAMER_DEGREE_8 = 42;
        public static int HARDCORE_GAMER_DEGREE_9 = 43;
        public static int NIGHTMARE_MEATBALLS = 44;
        public static int NIGHTMARE_WORMHOLE = 45;
        public static int THE_SPACE_FARMER = 46;
        public static int GUARDIAN_OF_KEYS = 47;
        public static int LORD_OF_KEYS = 48;
        public static int BOSS_RUSH_COMPLETED = 49;
        public static int OVERDRIVEN_RELOADED_SPECIAL_EDITION = 50;
        public static int THE_LOCKSMITH = 51;
        public static int TECH_LABYRINTH = 52;
        public static int HARDCORE_GAMER_DEGREE_10 = 53;
        public static int NIGHTMARE_TECH = 54;
        public static int ALIEN_ARTIFACTS_20 = 55;
        public static int THE_SPACE_STATION = 56;
        public static int OVER_THE_OCEAN = 57;
        public static int THE_FROZEN_PLANET = 58;
        public static int THE_ASTEROIDS_FIELD = 59;
        public static int ENEMY_TERRITORY = 60;
        public static int THE_RESCUE_MISSION = 61;
        public static int THOUSAND_HITS = 62;
        public static int OPEN_THE_DOOR = 63;
        public static int FIVE_THOUSAND_HITS = 64;
        public static int THAT_WAS_NEAR = 65;
        public static int ONE_MILLION = 66;
        public static int FIVE_MILLION = 67;
        public static int TEN_MILLION = 68;
        public static int FIFTEEN_MILLION = 69;
        /// <summary>
        /// TWENTY_MILLION = 70 is the last ID, and "TWENTY_MILLION" is the last array entry. A new
        /// achievement takes 71, and its name goes right after that entry in SUCCESS_API_NAME. A
        /// missing string makes SUCCESS_API_NAME[71] throw IndexOutOfRangeException, and a
        /// misplaced one shifts every later lookup.
        /// </summary>
        public static int TWENTY_MILLION = 70;
        #endregion
        //Add the achievement name here
        public static string[] SUCCESS_API_NAME = new string[]
        {"",
        "END_OF_THE_UNIVERSE",
        "TIME_COMMANDER",
        "ANTI_BOMB_SHIP",
        "IMMORTAL",
        "ASTEROIDS_CHALLENGER",
        "TIME_MASTER",
        "VALIANT_KNIGHT",
        "THREATENED_SPECIES",
        "THE_COWLECTOR",
        "ALIEN_ARTIFACTS_15",
        "ALIEN_ARTIFACTS_ALL",
        "HARDCORE_GAMER_DEGREE_1",
        "HARDCORE_GAMER_DEGREE_2",
        "HARDCORE_GAMER_DEGREE_3",
        "HARDCORE_GAMER_DEGREE_4",
        "HARDCORE_GAMER_DEGREE_5",
        "HARDCORE_GAMER_DEGREE_6",
        "HARDCORE_GAMER_DEGREE_7",
        "THE_HARDCORE_GAMER",
        "OVERDRIVEN",
        "COLOR_REFLEX_1",
        "COLOR_REFLEX_2",
        "COLOR_REFLEX_3",
        "COLOR_REFLEX_4",
        "LINE_SCORER",
        "NIGHTMARE_1",
        "NIGHTMARE_2",
        "NIGHTMARE_3",
        "NIGHTMARE_4",
        "NIGHTMARE_5",
        "NIGHTMARE_6",
        "NIGHTMARE_7",
        "NIGHTMARE_8",
        "OVERDRIVEN_RELOADED",
        "END_OF_THE_WORLD",
        "OCTOPUS_SAVED",
        "OCTOPUS_KILLED",
        "TO_THE_END",
        "ONE_CC",
        "MEATBALL_FOR_ME_PLZ",
        "WORMHOLE_EXTREME",
        "HARDCORE_GAMER_DEGREE_8",
        "HARDCORE_GAMER_DEGREE_9",
        "NIGHTMARE_MEATBALLS",
        "NIGHTMARE_WORMHOLE",
        "THE_SPACE_FARMER",
        "GUARDIAN_OF_KEYS",
        "LORD_OF_KEYS",
        "BOSS_RUSH_COMPLETED",
        "OVERDRIVEN_RELOADED_SPECIAL_EDITION",
        "THE_LOCKSMITH",
        "TECH_LABYRINTH",
        "HARDCORE_GAMER_DEGREE_10",
        "NIGHTMARE_TECH",
        "ALIEN_ARTIFACTS_20",
        "THE_SPACE_STATION",
        "OVER_THE_OCEAN",
        "THE_FROZEN_PLANET",
        "THE_ASTEROIDS_FIELD",
        "ENEMY_TERRITORY",
        "THE_RESCUE_MISSION",
        "THOUSAND_HITS",
        "OPEN_THE_DOOR",
        "FIVE_THOUSAND_HITS",
        "THAT_WAS_NEAR",
        "ONE_MILLION",
        "FIVE_MILLION",
        "TEN_MILLION",
        "FIFTEEN_MILLION",
        "TWENTY_MILLION" };
    }
}
