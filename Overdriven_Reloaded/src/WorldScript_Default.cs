using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Overdriven_Strings;
using static Overdriven_Reloaded.WorldScript;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// The worlds without a script of their own: The Line (world 99) and the Color Reflex maps
    /// (worlds 11 to 66, 14 per pack). The Line sends endless waves while the red line climbs
    /// faster (LinePhase 1 to 8). A Color Reflex map is a few rows of puzzle pieces, each group of
    /// three holding one piece of the wrong colour, then a row of TheEnd tiles that ends the map.
    /// </summary>
    public static class WorldScript_Default
    {
        private const int LINE_WAVES_EVERY = 768;
        private const int LINE_PHASE_EVERY = 8192;
        private const int MAX_LINE_PHASE = 8;

        private static readonly int[][] LineWaves =
        {
            new int[] { 0, 0, ENMY1R, 0, 0, ENMY1L, 0, 0, ENMY1R, 0, 0, ENMY1L, 0, 0 },
            new int[] { 0, ENMY5R, 0, 0, ENMY5L, 0, 0, 0, 0, ENMY5R, 0, 0, ENMY5L, 0 },
            new int[] { 0, 0, 0, ENMY3R, 0, 0, ENMY9R, ENMY9L, 0, 0, ENMY3L, 0, 0, 0 },
            new int[] { 0, 0, ENMY11R, 0, ENMY12R, 0, 0, 0, 0, ENMY12L, 0, ENMY11L, 0, 0 },
        };

        private const int MAP_START = 1024;
        private const int MAP_ROWS_EVERY = 512;

        private static readonly int[] PuzzlePieces = { RedPuzzle, BluePuzzle, GreenPuzzle, YellowPuzzle };
        private static readonly int[] SolidPuzzlePieces = { SolidRedPuzzle, SolidBluePuzzle, SolidGreenPuzzle, SolidYellowPuzzle };

        /// <summary>
        /// EnemyTimer grows by one step (EnemyTimerUnit * EnemyTimerCoeff) before each call and a
        /// step can jump over a timer, so a line is due on the call whose step passes it. Each timer
        /// is passed once.
        /// </summary>
        public static void Update(Game game, GameManager gm, int EnemyTimer, float worldScriptElapsedTime)
        {
            int lastEnemyTimer = EnemyTimer - gm.EnemyTimerUnit * gm.EnemyTimerCoeff;

            if (gm.gameMode.current == GameMode.THE_LINE)
            {
                if (Passed(lastEnemyTimer, EnemyTimer, 128))
                    gm.PrintStoryText(Strings.DONT_LET_THEM_REACH_THE_RED_ZONE, 4f);

                if (EnemyTimer >= LINE_WAVES_EVERY)
                {
                    int wave = EnemyTimer / LINE_WAVES_EVERY;
                    if (Passed(lastEnemyTimer, EnemyTimer, wave * LINE_WAVES_EVERY))
                        GenerateLine(gm, LineWaves[wave % LineWaves.Length], 0);
                }
                if (EnemyTimer >= LINE_PHASE_EVERY && gm.LinePhase < MAX_LINE_PHASE
                    && Passed(lastEnemyTimer, EnemyTimer, EnemyTimer - EnemyTimer % LINE_PHASE_EVERY))
                {
                    gm.LinePhase++;
                }
            }
            else if (gm.gameMode.current == GameMode.COLOR_REFLEX)
            {
                // Map 1 to 56 across the four packs; the maps run 3, 4, 5 and 6 rows in turn.
                int map = gm.CorrespondingWorld[gm.CurrentWorld] - 10;
                int rows = 3 + (map - 1) % 4;

                if (EnemyTimer >= MAP_START)
                {
                    int row = (EnemyTimer - MAP_START) / MAP_ROWS_EVERY;
                    if (Passed(lastEnemyTimer, EnemyTimer, MAP_START + row * MAP_ROWS_EVERY))
                    {
                        if (row < rows)
                            GeneratePuzzleRow(gm, map, row);
                        else if (row == rows + 1)
                            gm.GenerateWorldLine(TheEnd, TheEnd, TheEnd, TheEnd, TheEnd, TheEnd, TheEnd,
                                                 TheEnd, TheEnd, TheEnd, TheEnd, TheEnd, TheEnd, TheEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Three groups of three pieces, in slots 1-3, 6-8 and 11-13. Two pieces of a group share a
        /// colour and the third, which moves with the row and the map, has the next colour; from
        /// map 29 the matching pair cannot change colour.
        /// </summary>
        private static void GeneratePuzzleRow(GameManager gm, int map, int row)
        {
            int[] codes = new int[14];
            for (int group = 0; group < 3; group++)
            {
                int colour = (map + row + group) % PuzzlePieces.Length;
                int odd = (map + row * 2 + group) % 3;
                for (int piece = 0; piece < 3; piece++)
                {
                    if (piece == odd)
                        codes[group * 5 + piece] = PuzzlePieces[(colour + 1) % PuzzlePieces.Length];
                    else if (map > 28)
                        codes[group * 5 + piece] = SolidPuzzlePieces[colour];
                    else
                        codes[group * 5 + piece] = PuzzlePieces[colour];
                }
            }
            GenerateLine(gm, codes, 0);
        }
    }
}
