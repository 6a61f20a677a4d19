/*
 * Holds the integer codes a level script uses, plus static helpers that turn a script's timer
 * tables into calls to GameManager.GenerateWorldLine. Each helper receives the enemy timer from
 * before and after the current step. Passed decides whether a threshold lies in that span;
 * RunLines fires fixed rows and RunWaves fires repeating runs whose rows cycle through a wave
 * table. The constants run from 1 to 302, with one at 1000, a block from 10001 to 10072 and one at
 * 20069. worldLines is a static list shared by all callers, and resetWorldLines replaces it.
 */
using System.Collections.Generic;
namespace Overdriven_Reloaded
{
	public class WorldScript
	{
		/// <summary>
		/// The numbering has gaps (31 is followed by 34, 52 by 54 and 280 by 289), so a
		/// neighbouring code cannot be found by adding one.
		/// </summary>
		public const int HUNTER = 1;

		public const int EVENT_HUNTER = 2;

		public const int ENMY1R = 3;

		public const int ENMY1L = 4;

		public const int ENMY2R = 5;

		public const int ENMY2L = 6;

		public const int ENMY3R = 7;

		public const int ENMY3L = 8;

		public const int ENMY4R = 9;

		public const int ENMY4L = 10;

		public const int ENMY5R = 11;

		public const int ENMY5L = 12;

		public const int ENMY6R = 13;

		public const int ENMY6L = 14;

		public const int ENMY7R = 15;

		public const int ENMY7L = 16;

		public const int ENMY8R = 17;

		public const int ENMY8L = 18;

		public const int ENMY9R = 19;

		public const int ENMY9L = 20;

		public const int ENMY10R = 21;

		public const int ENMY10L = 22;

		public const int ENMY11R = 23;

		public const int ENMY11L = 24;

		public const int ENMY12R = 25;

		public const int ENMY12L = 26;

		public const int ENMY13R = 27;

		public const int ENMY13L = 28;

		public const int ENMY14R = 29;

		public const int ENMY14L = 30;

		public const int ENMY15R = 31;

		/// <summary>
		/// ENMY15L is 34 rather than 32, and no constant here takes 32 or 33.
		/// </summary>
		public const int ENMY15L = 34;

		public const int ENMY16R = 35;

		public const int ENMY16L = 36;

		public const int ENMY17BIG = 37;

		public const int ENMY17 = 38;

		public const int ENMY18R = 39;

		public const int ENMY18L = 40;

		public const int ENMY18R2 = 41;

		public const int ENMY18L2 = 42;

		public const int ENMY19R = 43;

		public const int ENMY19L = 44;

		public const int ENMY20R = 45;

		public const int ENMY20L = 46;

		public const int ENMY20R2 = 47;

		public const int ENMY20L2 = 48;

		public const int ENMY21R = 49;

		public const int ENMY21L = 50;

		public const int ENMY22R = 51;

		public const int ENMY22L = 52;

		/// <summary>
		/// No constant here takes 53, 55 or 56, so ENMY23L at 54 has no R partner next to it.
		/// </summary>
		public const int ENMY23L = 54;

		public const int ENMY25R = 57;

		public const int ENMY25L = 58;

		public const int ENMY26R = 59;

		public const int ENMY26L = 60;

		public const int ENMY27R = 61;

		public const int ENMY27L = 62;

		public const int ENMY28R = 63;

		public const int ENMY28L = 64;

		public const int ENMY29R = 65;

		public const int ENMY29L = 66;

		public const int ENMY30R = 67;

		public const int ENMY30L = 68;

		public const int ENMY31R = 69;

		public const int ENMY31L = 70;

		public const int ENMY32R = 71;

		public const int ENMY32L = 72;

		public const int ENMY33R = 73;

		public const int ENMY33L = 74;

		public const int ENMY34L = 75;

		public const int TANK = 76;

		public const int TANKR = 77;

		public const int TANKL = 78;

		public const int ENMY35R = 79;

		public const int ENMY35L = 80;

		public const int FROZEN5L = 81;

		public const int FROZEN5R = 82;

		public const int FROZEN6L = 83;

		public const int FROZEN6R = 84;

		public const int FROZEN17 = 85;

		public const int FROZEN17BIG = 86;

		public const int ENMYMINE1 = 87;

		public const int ENMYMINE2 = 88;

		public const int ENMYMINE3 = 89;

		public const int ASTEROID1 = 90;

		public const int ASTEROID2 = 91;

		public const int ASTEROID3 = 92;

		public const int ASTEROID4 = 93;

		public const int ASTEROID5 = 94;

		public const int ASTEROID6 = 95;

		public const int ASTEROID7 = 96;

		public const int ROUAGE32A = 97;

		public const int ROUAGE32B = 98;

		public const int ROUAGE64A = 99;

		public const int ROUAGE64B = 100;

		public const int ROUAGE128A = 101;

		public const int ROUAGE128B = 102;

		public const int ROUAGE256A = 103;

		public const int ROUAGE256B = 104;

		public const int ROUAGEBIGA = 105;

		public const int ROUAGEBIGB = 106;

		public const int RBG = 107;

		public const int RBD = 108;

		public const int Block_B = 109;

		public const int Block_C = 110;

		public const int Block_D = 111;

		public const int Block_E = 112;

		public const int Block_F = 113;

		public const int Block_G = 114;

		public const int Block_H = 115;

		public const int Block_I = 116;

		public const int Block_J = 117;

		public const int Block_D_Corner_A = 118;

		public const int Block_D_Corner_B = 119;

		public const int Block_D_Corner_C = 120;

		public const int Block_D_Corner_D = 121;

		public const int Lazer01 = 122;

		public const int Lazer02 = 123;

		public const int LazerCanon01 = 124;

		public const int LazerCanon02 = 125;

		public const int CanonLinks = 126;

		public const int Destructible_D = 127;

		public const int Destructible_H = 128;

		public const int SolidRight = 129;

		public const int SolidLeft = 130;

		public const int Frozen_Block = 131;

		public const int Frozen_Corner_A = 132;

		public const int Frozen_Corner_B = 133;

		public const int Frozen_Corner_C = 134;

		public const int Frozen_Corner_D = 135;

		public const int Frozen_Destructible_D = 136;

		public const int Ground_Block = 137;

		public const int Ground_Corner_A = 138;

		public const int Ground_Corner_B = 139;

		public const int Ground_Corner_C = 140;

		public const int Ground_Corner_D = 141;

		public const int Dark_Block = 142;

		public const int Dark_Corner_A = 143;

		public const int Dark_Corner_B = 144;

		public const int Dark_Corner_C = 145;

		public const int Dark_Corner_D = 146;

		public const int Violet_Block = 147;

		public const int Violet_Corner_A = 148;

		public const int Violet_Corner_B = 149;

		public const int Violet_Corner_C = 150;

		public const int Violet_Corner_D = 151;

		public const int RedPuzzle = 152;

		public const int BluePuzzle = 153;

		public const int GreenPuzzle = 154;

		public const int YellowPuzzle = 155;

		public const int EmptyPuzzle = 156;

		public const int BlackBlock = 157;

		public const int SolidRedPuzzle = 158;

		public const int SolidBluePuzzle = 159;

		public const int SolidGreenPuzzle = 160;

		public const int SolidYellowPuzzle = 161;

		public const int SolidEmptyPuzzle = 162;

		public const int A = 163;

		public const int B = 164;

		public const int F = 165;

		public const int G = 166;

		public const int H = 167;

		public const int K = 168;

		public const int L = 169;

		public const int N = 170;

		public const int O = 171;

		public const int P = 172;

		public const int S = 173;

		public const int T = 174;

		public const int V = 175;

		public const int W = 176;

		public const int TheEnd = 177;

		public const int SECRET_COW = 178;

		public const int ENMY36 = 179;

		public const int ENMY37 = 180;

		public const int ENMY38 = 181;

		public const int Octopus1 = 182;

		public const int Octopus2 = 183;

		public const int Octopus3 = 184;

		public const int Octopus4 = 185;

		public const int Octopus5 = 186;

		public const int Octopus6 = 187;

		public const int SmallOctopus1 = 188;

		public const int SmallOctopus2 = 189;

		public const int SmallOctopus3 = 190;

		public const int SmallOctopus4 = 191;

		public const int SmallOctopus5 = 192;

		public const int SmallOctopus6 = 193;

		public const int Frozen_Block_Left = 194;

		public const int Frozen_Block_Top = 195;

		public const int Frozen_Block_Bottom = 196;

		public const int Frozen_Block_Right = 197;

		public const int Old_Frozen_Block = 198;

		public const int Old_Frozen_Destructible_D = 199;

		public const int Green_Rock_Left = 200;

		public const int Green_Rock_Top = 201;

		public const int Green_Rock_Bottom = 202;

		public const int Green_Rock_Right = 203;

		public const int Green_Rock_Destructible_D = 204;

		public const int Green_Rock = 205;

		public const int Green_Rock_Corner_A = 206;

		public const int Green_Rock_Corner_B = 207;

		public const int Green_Rock_Corner_C = 208;

		public const int Green_Rock_Corner_D = 209;

		public const int Rock_Left = 210;

		public const int Rock_Top = 211;

		public const int Rock_Bottom = 212;

		public const int Rock_Right = 213;

		public const int Rock_Destructible_D = 214;

		public const int Rock = 215;

		public const int Rock_Corner_A = 216;

		public const int Rock_Corner_B = 217;

		public const int Rock_Corner_C = 218;

		public const int Rock_Corner_D = 219;

		public const int Blue_Frozen_Left = 220;

		public const int Blue_Frozen_Top = 221;

		public const int Blue_Frozen_Bottom = 222;

		public const int Blue_Frozen_Right = 223;

		public const int Blue_Frozen_Destructible_D = 224;

		public const int Blue_Frozen = 225;

		public const int Blue_Frozen_Corner_A = 226;

		public const int Blue_Frozen_Corner_B = 227;

		public const int Blue_Frozen_Corner_C = 228;

		public const int Blue_Frozen_Corner_D = 229;

		public const int Organic_Left = 230;

		public const int Organic_Top = 231;

		public const int Organic_Bottom = 232;

		public const int Organic_Right = 233;

		public const int Organic = 234;

		public const int Organic_Corner_A = 235;

		public const int Organic_Corner_B = 236;

		public const int Organic_Corner_C = 237;

		public const int Organic_Corner_D = 238;

		public const int Dark_Block_Alt = 239;

		public const int Metal_Corner_Animated_A = 240;

		public const int Metal_Corner_Animated_B = 241;

		public const int Metal_Corner_Animated_C = 242;

		public const int Metal_Corner_Animated_D = 243;

		public const int Ancient_Block = 244;

		public const int Ancient_Block_Corner_A = 245;

		public const int Ancient_Block_Corner_B = 246;

		public const int Ancient_Block_Corner_C = 247;

		public const int Ancient_Block_Corner_D = 248;

		public const int Pique_Top = 249;

		public const int Pique_Middle = 250;

		public const int Pique_Bottom = 251;

		public const int Pique_Left = 252;

		public const int Pique_Right = 253;

		public const int Pique_Corner_A = 254;

		public const int Pique_Corner_B = 255;

		public const int Pique_Corner_C = 256;

		public const int Pique_Corner_D = 257;

		public const int Pique_Diagonale_A = 258;

		public const int Pique_Diagonale_B = 259;

		public const int Ancient_Block_Corner_E = 260;

		public const int Ancient_Block_Corner_F = 261;

		public const int Ancient_Block_Corner_G = 262;

		public const int Ancient_Block_Corner_H = 263;

		public const int Ancient_Bottom = 264;

		public const int Ancient_Top = 265;

		public const int Ancient_Right = 266;

		public const int Ancient_Left = 267;

		public const int Ancient_Block_Corner_U = 268;

		public const int Ancient_Block_Timed = 269;

		public const int Ancient_Block_ToTiles = 270;

		public const int Organic_Left_ToTiles = 271;

		public const int Organic_Top_ToTiles = 272;

		public const int Organic_Bottom_ToTiles = 273;

		public const int Organic_Right_ToTiles = 274;

		public const int Organic_ToTiles = 275;

		public const int Organic_Corner_A_ToTiles = 276;

		public const int Organic_Corner_B_ToTiles = 277;

		public const int Organic_Corner_C_ToTiles = 278;

		public const int Organic_Corner_D_ToTiles = 279;

		public const int Dark_Block_Alt_ToTiles = 280;

		/// <summary>
		/// Values 281 to 288 are not assigned, so the _NOT_FACING codes start at 289.
		/// </summary>
		public const int ENMY13R_NOT_FACING = 289;

		public const int ENMY13L_NOT_FACING = 290;

		public const int SECRET_COW_HIDDEN_ENMYMINE2 = 291;

		public const int Pique_Top_ToTiles = 292;

		public const int Pique_Middle_ToTiles = 293;

		public const int Pique_Bottom_ToTiles = 294;

		public const int Pique_Left_ToTiles = 295;

		public const int Pique_Right_ToTiles = 296;

		public const int Pique_Corner_A_ToTiles = 297;

		public const int Pique_Corner_B_ToTiles = 298;

		public const int Pique_Corner_C_ToTiles = 299;

		public const int Pique_Corner_D_ToTiles = 300;

		public const int Pique_Diagonale_A_ToTiles = 301;

		public const int Pique_Diagonale_B_ToTiles = 302;

		/// <summary>
		/// 1000 sits between the 302 ceiling of the block above and the 10001 start of the block
		/// below.
		/// </summary>
		public const int TANK_BEHIND = 1000;

		/// <summary>
		/// From here the codes rise by one per constant through 10072, except the single entry at
		/// 20069.
		/// </summary>
		public const int CHANGE_GAME_PHASE_1 = 10001;

		public const int CHANGE_GAME_PHASE_2 = 10002;

		public const int CHANGE_GAME_PHASE_3 = 10003;

		public const int CHANGE_GAME_PHASE_4 = 10004;

		public const int GENERATE_MINIBOSS_1 = 10005;

		public const int GENERATE_MINIBOSS_2 = 10006;

		public const int GENERATE_MINIBOSS_3 = 10007;

		public const int GENERATE_MINIBOSS_4 = 10008;

		public const int GENERATE_MINIBOSS_5 = 10009;

		public const int GENERATE_MINIBOSS_6 = 10010;

		public const int GENERATE_MINIBOSS_7 = 10011;

		public const int GENERATE_MINIBOSS_8 = 10012;

		public const int GENERATE_MINIBOSS_9 = 10013;

		public const int GENERATE_MINIBOSS_TECH = 10014;

		public const int ACTIVATE_LENS_FLARE = 10015;

		public const int RED_BACKGROUND_ON_OFF = 10016;

		public const int BLUE_BACKGROUND_ON_OFF = 10017;

		public const int GREEN_BACKGROUND_ON_OFF = 10018;

		public const int RED_SMOKE_ON_OFF = 10019;

		public const int BLUE_SMOKE_ON_OFF = 10020;

		public const int GREEN_SMOKE_ON_OFF = 10021;

		public const int ALIEN_SMOKE_ON_OFF = 10022;

		public const int STARS_BACKGROUND_ON_OFF = 10023;

		public const int ACTIVATE_CHROMATIC_EFFECT = 10024;

		public const int ACTIVATE_SCREENSHAKE_LITTLE = 10025;

		public const int ACTIVATE_SCREENSHAKE_MEDIUM = 10026;

		public const int ACTIVATE_SCREENSHAKE_BIG = 10027;

		public const int EXPLODE_EVERYWHERE = 10028;

		public const int TRIGGER_TOTILES = 10029;

		public const int ENEMIES_GETDOWN = 10030;

		public const int LINE_OF_V = 10031;

		public const int DISAPPEAR_ENEMIES = 10032;

		public const int GENERATE_BOSS_1 = 10033;

		public const int GENERATE_BOSS_2 = 10034;

		public const int GENERATE_BOSS_3 = 10035;

		public const int GENERATE_BOSS_4 = 10036;

		public const int GENERATE_BOSS_5 = 10037;

		public const int GENERATE_BOSS_6 = 10038;

		public const int GENERATE_BOSS_7 = 10039;

		public const int GENERATE_BOSS_8 = 10040;

		public const int GENERATE_BOSS_9 = 10041;

		public const int GENERATE_BOSS_TECH = 10042;

		public const int ACTIVATE_RAIN = 10043;

		public const int DEACTIVATE_RAIN = 10044;

		public const int ACTIVATE_THUNDER = 10045;

		public const int ACTIVATE_WATER_EFFECT = 10046;

		public const int DEACTIVATE_WATER_EFFECT = 10047;

		public const int ACTIVATE_SKY_BACKGROUND = 10048;

		public const int DEACTIVATE_SKY_BACKGROUND = 10049;

		public const int ACTIVATE_FLASH = 10050;

		public const int ACTIVATE_FADE_TO_BLACK = 10051;

		public const int ACTIVATE_STARS = 10052;

		public const int DEACTIVATE_STARS = 10053;

		public const int MUSIC_PLAY_MAINTHEME = 10054;

		public const int WARNING_INCOMING_BOSS = 10055;

		public const int VIOLET_SMOKE_ON_OFF = 10056;

		public const int CRUSHED_FLESH_SPEED_SHADER_ON_OFF = 10057;

		public const int ALL_ENEMIES_FIRE_YELLOW = 10058;

		public const int MOVE_ALL_TO_RIGHT = 10059;

		public const int MOVE_ALL_TO_LEFT = 10060;

		public const int MOVE_ALL_TO_DOWN = 10061;

		public const int ENEMIES_LEAVE_FLOOR = 10062;

		public const int ENEMIES_DISAPEAR = 10063;

		public const int GENERATE_INSECT_HUNTER = 10064;

		public const int ENEMIES_FOCUS_PLAYER = 10065;

		public const int ENEMIES_ARE_FRITURE = 10066;

		public const int ENEMIES_ARE_NOT_FRITURE = 10067;

		public const int ALL_OCCLUDERS_TO_TILES = 10068;

		/// <summary>
		/// 20069 differs by 10000 from the 10069 given to MUSIC_SPACE_STATION, which keeps the two
		/// distinct.
		/// </summary>
		public const int MUSIC_ROCK_N_ROLL_DESTRUCTION = 20069;

		public const int MUSIC_SPACE_STATION = 10069;

		public const int ALARM_SOUND = 10070;

		public const int ACTIVATE_BLACK_HOLE = 10071;

		public const int OCCLUDERS_DISAPEAR = 10072;

		/// <summary>
		/// The list is static, so every caller sees the same one until resetWorldLines puts a new
		/// list in its place.
		/// </summary>
		public static List<WorldLine> worldLines = new List<WorldLine>();

		public static void resetWorldLines()
		{
			worldLines = null;
			// The field is replaced rather than cleared, so a caller that already holds the old
			// list keeps its entries; only the field points at the new empty list.
			worldLines = new List<WorldLine>();
		}

		/// <summary>
		/// EnemyTimer grows by one step before each script call and a step can jump over a timer,
		/// so a timer is due on the call whose step passes it; each timer is passed once.
		/// </summary>
		public static bool Passed(int lastEnemyTimer, int EnemyTimer, int timer)
		{
			// Worked example: with lastEnemyTimer 90 and EnemyTimer 100, timers 91 through 100 are
			// due and 90 is not, because the previous step already passed it. If EnemyTimer has
			// not grown, the range is empty and nothing is due.
			return lastEnemyTimer < timer && timer <= EnemyTimer;
		}

		/// <summary>
		/// Generates the 14 slot codes of row that start at index first.
		/// </summary>
		public static void GenerateLine(GameManager gm, int[] row, int first)
		{
			// row must hold at least first + 14 entries, or indexing throws
			// IndexOutOfRangeException. The 14 values go to GenerateWorldLine in row order.
			gm.GenerateWorldLine(row[first], row[first + 1], row[first + 2], row[first + 3], row[first + 4],
			                     row[first + 5], row[first + 6], row[first + 7], row[first + 8], row[first + 9],
			                     row[first + 10], row[first + 11], row[first + 12], row[first + 13]);
		}

		/// <summary>
		/// Each row of lines is a timer and the 14 slot codes generated when this step passes it.
		/// </summary>
		public static void RunLines(GameManager gm, int lastEnemyTimer, int EnemyTimer, int[][] lines)
		{
			// Every row is tested on every call, so lines need not be sorted; rows due on the same
			// step generate in array order, and an empty table does nothing.
			for (int i = 0; i < lines.Length; i++)
			{
				// Index 0 is the timer, so each row is 15 long and its slot codes start at index
				// 1.
				if (Passed(lastEnemyTimer, EnemyTimer, lines[i][0]))
					GenerateLine(gm, lines[i], 1);
			}
		}

		/// <summary>
		/// A run of waves starts at the timer first and comes back every spacing before the timer
		/// end. Returns the number of the wave that this step passes, or -1 if it passes none.
		/// </summary>
		public static int DueWave(int lastEnemyTimer, int EnemyTimer, int first, int end, int spacing)
		{
			// Waves fall at first, first + spacing and so on, strictly below end. A step whose
			// EnemyTimer is before first, or at or past end, returns -1 even if it crossed a wave
			// below end.
			if (EnemyTimer < first || EnemyTimer >= end)
				return -1;
			// Integer division picks the latest wave at or below EnemyTimer. Example: with first
			// 1000 and spacing 200, an EnemyTimer of 1450 gives wave 2 at 1400. A spacing of 0
			// throws DivideByZeroException.
			int wave = (EnemyTimer - first) / spacing;
			// Continuing the example, a lastEnemyTimer of 1350 means 1400 was passed and 2 is
			// returned, while 1420 means it was not and -1 is returned. Only this latest wave is
			// tested, so a step longer than spacing that crosses two waves reports just the later
			// one.
			return Passed(lastEnemyTimer, EnemyTimer, first + wave * spacing) ? wave : -1;
		}

		/// <summary>
		/// Each run is a first timer, an end timer and a spacing; its waves take the rows of waves
		/// in turn.
		/// </summary>
		public static void RunWaves(GameManager gm, int lastEnemyTimer, int EnemyTimer, int[,] runs, int[][] waves)
		{
			// runs has one row per run, with first, end and spacing in columns 0 to 2, and each
			// run yields at most one wave per call.
			for (int i = 0; i < runs.GetLength(0); i++)
			{
				int wave = DueWave(lastEnemyTimer, EnemyTimer, runs[i, 0], runs[i, 1], runs[i, 2]);
				if (wave >= 0)
					GenerateLine(gm, waves[wave % waves.Length], 0);
			}
		}

		public static int SecretKey(int i)
		{
			// The result is i times 100000, so SecretKey(3) is 300000. For any i from 1 the result
			// is above every constant here, the largest being 20069. An i above 21474 overflows
			// int and, in the default unchecked context, wraps.
			return i * 100000;
		}
	}
}
