/*
 * Computes the fixed screen positions for menu text, drop shadows, score headers and icon slots
 * from GameState.GameWidth and GameState.GameHeight, and stores them in MenuManager's static
 * Vector2 arrays. setVectorText first fills the two arrow position tables through arrowPlaces_init
 * and arrowPlacesReversed_init. It then lays out several menu columns whose rows sit on a grid of
 * sixteenths of the height, and finally an eleven-column icon grid. Every position is plain
 * arithmetic on the two game dimensions, so the stored values do not follow a later size change
 * unless the method is called again. Shadow entries sit to the right of and below their matching
 * text entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {

        #region Vector_Text
        /// <summary>
        /// Rewrites each table below in place and allocates nothing, so every array must already
        /// exist with room for the highest index written, or the assignment throws
        /// IndexOutOfRangeException. That means at least 12 entries in vCenterMenuText, 9 in
        /// vCenterMenuText2 and vRightMenuText, 11 in the arcade lists, 5 in ScoresTitle, 15 in
        /// vLeftMenuText and 21 in vIconPlace. GameState's dimensions must be set before the call,
        /// because they are read here only once.
        /// </summary>
        public static void setVectorText()
        {
            // The loop runs arrowPlaceLength times, so both arrow tables need at least that many
            // slots.
            for (int i = 0; i < arrowPlaceLength; i++)
            {
                // Each index goes to both init helpers in the same pass, so after the loop the two
                // tables cover the same range of indices.
                arrowPlaces[i] = arrowPlaces_init(i);
                arrowPlacesReversed[i] = arrowPlacesReversed_init(i);
            }

            // shift raises this first center column 32 pixels, and the extra 16 on every row
            // raises it further, so each row sits 48 pixels above the matching vCenterMenuText2
            // row. At a height of 720, row 0 lands at 720*5/16 - 16 - 32 = 225 - 48 = 177.
            int shift = 32;
            // Row i uses (i + 5) sixteenths of the height, so rows are one sixteenth apart, which
            // is 45 pixels at a height of 720. The shadow partner adds 5 to both x and y.
            vCenterMenuText[0] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 5 / 16 - 16 - shift);
            vCenterMenuTextShadow[0] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 5 / 16 - 16 - shift);

            // Each later row adds one more sixteenth: at a height of 720, row 1 is 270 - 48 = 222,
            // exactly 45 below row 0.
            vCenterMenuText[1] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 6 / 16 - 16 - shift);
            vCenterMenuTextShadow[1] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 6 / 16 - 16 - shift);

            vCenterMenuText[2] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 7 / 16 - 16 - shift);
            vCenterMenuTextShadow[2] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 7 / 16 - 16 - shift);

            vCenterMenuText[3] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 8 / 16 - 16 - shift);
            vCenterMenuTextShadow[3] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 8 / 16 - 16 - shift);

            vCenterMenuText[4] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 9 / 16 - 16 - shift);
            vCenterMenuTextShadow[4] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 9 / 16 - 16 - shift);

            vCenterMenuText[5] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 10 / 16 - 16 - shift);
            vCenterMenuTextShadow[5] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 10 / 16 - 16 - shift);

            vCenterMenuText[6] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 11 / 16 - 16 - shift);
            vCenterMenuTextShadow[6] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 11 / 16 - 16 - shift);

            vCenterMenuText[7] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 12 / 16 - 16 - shift);
            vCenterMenuTextShadow[7] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 12 / 16 - 16 - shift);

            vCenterMenuText[8] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 13 / 16 - 16 - shift);
            vCenterMenuTextShadow[8] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 13 / 16 - 16 - shift);

            vCenterMenuText[9] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 14 / 16 - 16 - shift);
            vCenterMenuTextShadow[9] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 14 / 16 - 16 - shift);

            vCenterMenuText[9] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 15 / 16 - 16 - shift);
            vCenterMenuTextShadow[9] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 15 / 16 - 16 - shift);

            // Rows 10 and 11 use 16/16 and 17/16 of the height. After the 48 pixel lift, a height
            // of 720 puts row 10 at 672 and row 11 at 765 - 48 = 717.
            vCenterMenuText[10] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 16 / 16 - 16 - shift);
            vCenterMenuTextShadow[10] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 16 / 16 - 16 - shift);

            vCenterMenuText[11] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 17 / 16 - 16 - shift);
            vCenterMenuTextShadow[11] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 17 / 16 - shift);

            // The second center column uses the same sixteenth grid with no vertical lift and only
            // nine rows, indices 0 to 8. At a height of 720 those rows run from 225 to 585 in 45
            // pixel steps.
            vCenterMenuText2[0] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 5 / 16);
            vCenterMenuTextShadow2[0] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 5 / 16);

            vCenterMenuText2[1] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 6 / 16);
            vCenterMenuTextShadow2[1] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 6 / 16);

            vCenterMenuText2[2] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 7 / 16);
            vCenterMenuTextShadow2[2] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 7 / 16);

            vCenterMenuText2[3] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 8 / 16);
            vCenterMenuTextShadow2[3] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 8 / 16);

            vCenterMenuText2[4] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 9 / 16);
            vCenterMenuTextShadow2[4] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 9 / 16);

            vCenterMenuText2[5] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 10 / 16);
            vCenterMenuTextShadow2[5] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 10 / 16);

            vCenterMenuText2[6] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 11 / 16);
            vCenterMenuTextShadow2[6] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 11 / 16);

            vCenterMenuText2[7] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 12 / 16);
            vCenterMenuTextShadow2[7] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 12 / 16);

            vCenterMenuText2[8] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 13 / 16);
            vCenterMenuTextShadow2[8] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 13 / 16);

            // The third center column sits between the other two: each row is 16 pixels above the
            // matching vCenterMenuText2 row and 32 below the matching vCenterMenuText row. At a
            // height of 720, row 0 is 209.
            vCenterMenuText3[0] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 5 / 16 - 16);
            vCenterMenuTextShadow3[0] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 5 / 16 - 16);

            vCenterMenuText3[1] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 6 / 16 - 16);
            vCenterMenuTextShadow3[1] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 6 / 16 - 16);

            vCenterMenuText3[2] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 7 / 16 - 16);
            vCenterMenuTextShadow3[2] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 7 / 16 - 16);

            vCenterMenuText3[3] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 8 / 16 - 16);
            vCenterMenuTextShadow3[3] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 8 / 16 - 16);

            vCenterMenuText3[4] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 9 / 16 - 16);
            vCenterMenuTextShadow3[4] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 9 / 16 - 16);

            vCenterMenuText3[5] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 10 / 16 - 16);
            vCenterMenuTextShadow3[5] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 10 / 16 - 16);

            vCenterMenuText3[6] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 11 / 16 - 16);
            vCenterMenuTextShadow3[6] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 11 / 16 - 16);

            vCenterMenuText3[7] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 12 / 16 - 16);
            vCenterMenuTextShadow3[7] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 12 / 16 - 16);

            vCenterMenuText3[8] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 13 / 16 - 16);
            vCenterMenuTextShadow3[8] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 13 / 16 - 16);

            vCenterMenuText3[9] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 14 / 16 - 16);
            vCenterMenuTextShadow3[9] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 14 / 16 - 16);

            vCenterMenuText3[9] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 15 / 16 - 16);
            vCenterMenuTextShadow3[9] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 15 / 16 - 16);

            // Rows 10 and 11 of this column use 16/16 and 17/16 of the height. At a height of 720
            // the text lands at 704 and 749.
            vCenterMenuText3[10] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 16 / 16 - 16);
            vCenterMenuTextShadow3[10] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 16 / 16 - 16);

            vCenterMenuText3[11] = new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 17 / 16 - 16);
            vCenterMenuTextShadow3[11] = new Vector2(GameState.GameWidth / 2 + 5, 5 + GameState.GameHeight * 17 / 16);

            // The arcade lists are placed at one fifth of the width and have no shadow entries
            // here. The original list uses the sixteenth grid lifted by 20 pixels, with eleven
            // rows from 0 to 10. At a height of 720, row 0 is 205 and row 10 is 675 - 20 = 655.
            vArcadeMenuTextOrig[0] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 5 / 16 - 20);
            vArcadeMenuTextOrig[1] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 6 / 16 - 20);
            vArcadeMenuTextOrig[2] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 7 / 16 - 20);
            vArcadeMenuTextOrig[3] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 8 / 16 - 20);
            vArcadeMenuTextOrig[4] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 9 / 16 - 20);
            vArcadeMenuTextOrig[5] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 10 / 16 - 20);
            vArcadeMenuTextOrig[6] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 11 / 16 - 20);
            vArcadeMenuTextOrig[7] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 12 / 16 - 20);
            vArcadeMenuTextOrig[8] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 13 / 16 - 20);
            vArcadeMenuTextOrig[9] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 14 / 16 - 20);
            // Row 10 uses 15/16 of the height, which makes it the lowest row of the original
            // arcade list.
            vArcadeMenuTextOrig[10] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 15 / 16 - 20);

            // The DLC list spaces its rows one eighteenth of the height apart instead of one
            // sixteenth, and lifts them by 52 pixels in total. At a height of 720, row 0 is
            // 720*5/18 - 52 = 148 and row 10 is 600 - 52 = 548, compared with 655 for the original
            // list's row 10.
            vArcadeMenuTextDLC[0] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 5 / 18 - 40 - 12);
            vArcadeMenuTextDLC[1] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 6 / 18 - 40 - 12);
            vArcadeMenuTextDLC[2] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 7 / 18 - 40 - 12);
            vArcadeMenuTextDLC[3] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 8 / 18 - 40 - 12);
            vArcadeMenuTextDLC[4] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 9 / 18 - 40 - 12);
            vArcadeMenuTextDLC[5] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 10 / 18 - 40 - 12);
            vArcadeMenuTextDLC[6] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 11 / 18 - 40 - 12);
            vArcadeMenuTextDLC[7] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 12 / 18 - 40 - 12);
            vArcadeMenuTextDLC[8] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 13 / 18 - 40 - 12);
            vArcadeMenuTextDLC[9] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 14 / 18 - 40 - 12);
            vArcadeMenuTextDLC[10] = new Vector2(GameState.GameWidth / 5, GameState.GameHeight * 15 / 18 - 40 - 12);

            // The right column sits at three quarters of the width, with nine rows from 0 to 8 on
            // the same unlifted sixteenth grid as vCenterMenuText2, each with a 5 pixel shadow.
            // Rows 1 to 7 are copied into the left tables further down, so changing them here also
            // moves those left entries.
            vRightMenuText[0] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 5 / 16);
            vRightMenuTextShadow[0] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 5 / 16);

            vRightMenuText[1] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 6 / 16);
            vRightMenuTextShadow[1] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 6 / 16);

            vRightMenuText[2] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 7 / 16);
            vRightMenuTextShadow[2] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 7 / 16);

            vRightMenuText[3] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 8 / 16);
            vRightMenuTextShadow[3] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 8 / 16);

            vRightMenuText[4] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 9 / 16);
            vRightMenuTextShadow[4] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 9 / 16);

            vRightMenuText[5] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 10 / 16);
            vRightMenuTextShadow[5] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 10 / 16);

            vRightMenuText[6] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 11 / 16);
            vRightMenuTextShadow[6] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 11 / 16);

            vRightMenuText[7] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 12 / 16);
            vRightMenuTextShadow[7] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 12 / 16);

            vRightMenuText[8] = new Vector2(GameState.GameWidth * 3 / 4, GameState.GameHeight * 13 / 16);
            vRightMenuTextShadow[8] = new Vector2(GameState.GameWidth * 3 / 4 + 5, 5 + GameState.GameHeight * 13 / 16);

            // The selected-entry positions count up from the bottom: entry k has y = height - (11
            // - k) * (height * 7 / 100), so index 1 is highest and each later index drops by seven
            // percent of the height. At a height of 800 the step is 56, giving 240 for index 1 and
            // 632 for index 8. Entries sit 20 pixels right of the plain right column, and their
            // shadows 25.
            vRightSelectedMenuText[1] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 10 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[1] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 10 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[2] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 9 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[2] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 9 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[3] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 8 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[3] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 8 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[4] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 7 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[4] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 7 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[5] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 6 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[5] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 6 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[6] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 5 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[6] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 5 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[7] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 4 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[7] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 4 * (GameState.GameHeight * 7 / 100));

            vRightSelectedMenuText[8] = new Vector2(GameState.GameWidth * 3 / 4 + 20, GameState.GameHeight - 3 * (GameState.GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[8] = new Vector2(GameState.GameWidth * 3 / 4 + 25, 5 + GameState.GameHeight - 3 * (GameState.GameHeight * 7 / 100));


            //Score screen nameplace
            ScoresTitle[0] = new Vector2(GameState.GameWidth / 6, GameState.GameHeight * 5 / 16);
            // The five score headers share one row at 5/16 of the height and divide the width into
            // sixths, from 1/6 to 5/6. A width of 1200 gives x values of 200, 400, 600, 800 and
            // 1000.
            ScoresTitle[1] = new Vector2(GameState.GameWidth * 2 / 6, GameState.GameHeight * 5 / 16);
            ScoresTitle[2] = new Vector2(GameState.GameWidth * 3 / 6, GameState.GameHeight * 5 / 16);
            ScoresTitle[3] = new Vector2(GameState.GameWidth * 4 / 6, GameState.GameHeight * 5 / 16);
            ScoresTitle[4] = new Vector2(GameState.GameWidth * 5 / 6, GameState.GameHeight * 5 / 16);

            //left extra third of the screen
            vLeftMenuText[0] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 5 / 16);
            // The left column mirrors the right one at one quarter of the width, with rows 0 to 7
            // built on the unlifted sixteenth grid. At a width of 1600 that puts text at x 400,
            // against 1200 for the right column.
            vLeftMenuTextShadow[0] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 5 / 16);

            vLeftMenuText[1] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 6 / 16);
            vLeftMenuTextShadow[1] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 6 / 16);

            vLeftMenuText[2] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 7 / 16);
            vLeftMenuTextShadow[2] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 7 / 16);

            vLeftMenuText[3] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 8 / 16);
            vLeftMenuTextShadow[3] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 8 / 16);

            vLeftMenuText[4] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 9 / 16);
            vLeftMenuTextShadow[4] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 9 / 16);

            vLeftMenuText[5] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 10 / 16);
            vLeftMenuTextShadow[5] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 10 / 16);

            vLeftMenuText[6] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 11 / 16);
            vLeftMenuTextShadow[6] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 11 / 16);

            vLeftMenuText[7] = new Vector2(GameState.GameWidth / 4, GameState.GameHeight * 12 / 16);
            vLeftMenuTextShadow[7] = new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * 12 / 16);

            // Entries 8 to 14 reuse the right column's rows 1 to 7, so indices past 7 are drawn in
            // the right-hand column starting from its second row. These copies must come after the
            // right column is filled above. Vector2 is a struct, so each slot receives the value
            // as it is now, and later edits to vRightMenuText do not carry over.
            vLeftMenuText[8] = vRightMenuText[1];
            vLeftMenuTextShadow[8] = vRightMenuTextShadow[1];

            vLeftMenuText[9] = vRightMenuText[2];
            vLeftMenuTextShadow[9] = vRightMenuTextShadow[2];

            vLeftMenuText[10] = vRightMenuText[3];
            vLeftMenuTextShadow[10] = vRightMenuTextShadow[3];

            vLeftMenuText[11] = vRightMenuText[4];
            vLeftMenuTextShadow[11] = vRightMenuTextShadow[4];

            vLeftMenuText[12] = vRightMenuText[5];
            vLeftMenuTextShadow[12] = vRightMenuTextShadow[5];

            vLeftMenuText[13] = vRightMenuText[6];
            vLeftMenuTextShadow[13] = vRightMenuTextShadow[6];

            vLeftMenuText[14] = vRightMenuText[7];
            vLeftMenuTextShadow[14] = vRightMenuTextShadow[7];


            // The selected left entries use the same bottom-up seven percent steps as the right
            // selected list, but only for indices 1 to 7, at one quarter of the width plus 20.
            vLeftSelectedMenuText[1] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 10 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[1] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 10 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[2] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 9 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[2] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 9 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[3] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 8 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[3] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 8 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[4] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 7 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[4] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 7 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[5] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 6 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[5] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 6 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[6] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 5 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[6] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 5 * (GameState.GameHeight * 7 / 100));

            vLeftSelectedMenuText[7] = new Vector2(GameState.GameWidth / 4 + 20, GameState.GameHeight - 4 * (GameState.GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[7] = new Vector2(GameState.GameWidth / 4 + 25, 5 + GameState.GameHeight - 4 * (GameState.GameHeight * 7 / 100));

            // Selected left entries 8 to 14 copy the plain right column rows 1 to 7, not
            // vRightSelectedMenuText. They therefore have no 20 pixel nudge and follow the
            // sixteenth grid rather than the bottom-up steps.
            vLeftSelectedMenuText[8] = vRightMenuText[1];
            vLeftSelectedMenuTextShadow[8] = vRightMenuTextShadow[1];

            vLeftSelectedMenuText[9] = vRightMenuText[2];
            vLeftSelectedMenuTextShadow[9] = vRightMenuTextShadow[2];

            vLeftSelectedMenuText[10] = vRightMenuText[3];
            vLeftSelectedMenuTextShadow[10] = vRightMenuTextShadow[3];

            vLeftSelectedMenuText[11] = vRightMenuText[4];
            vLeftSelectedMenuTextShadow[11] = vRightMenuTextShadow[4];

            vLeftSelectedMenuText[12] = vRightMenuText[5];
            vLeftSelectedMenuTextShadow[12] = vRightMenuTextShadow[5];

            vLeftSelectedMenuText[13] = vRightMenuText[6];
            vLeftSelectedMenuTextShadow[13] = vRightMenuTextShadow[6];

            vLeftSelectedMenuText[14] = vRightMenuText[7];
            vLeftSelectedMenuTextShadow[14] = vRightMenuTextShadow[7];

            // Icon slots form two rows on an eleven-column grid. Indices 0 to 10 sit at x = width
            // / 11 * i on the half-height line, so slot 0 touches the left edge. GameHeight / 4 *
            // 2 is evaluated left to right, dividing before multiplying. At 1760 by 800, slot 3 is
            // (480, 400).
            vIconPlace[0] = new Vector2((float)(0), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[1] = new Vector2((float)(GameState.GameWidth / 11), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[2] = new Vector2((float)(GameState.GameWidth / 11 * 2), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[3] = new Vector2((float)(GameState.GameWidth / 11 * 3), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[4] = new Vector2((float)(GameState.GameWidth / 11 * 4), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[5] = new Vector2((float)(GameState.GameWidth / 11 * 5), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[6] = new Vector2((float)(GameState.GameWidth / 11 * 6), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[7] = new Vector2((float)(GameState.GameWidth / 11 * 7), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[8] = new Vector2((float)(GameState.GameWidth / 11 * 8), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[9] = new Vector2((float)(GameState.GameWidth / 11 * 9), (float)(GameState.GameHeight / 4 * 2));
            vIconPlace[10] = new Vector2((float)(GameState.GameWidth / 11 * 10), (float)(GameState.GameHeight / 4 * 2));

            // Indices 11 to 20 form the lower row, at x = width / 11 * (i - 10), starting one
            // column in from the left edge, and 20 pixels above the three-quarter line. At 1760 by
            // 800, slot 13 is (480, 580), directly under slot 3.
            vIconPlace[11] = new Vector2((float)(GameState.GameWidth / 11), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[12] = new Vector2((float)(GameState.GameWidth / 11 * 2), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[13] = new Vector2((float)(GameState.GameWidth / 11 * 3), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[14] = new Vector2((float)(GameState.GameWidth / 11 * 4), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[15] = new Vector2((float)(GameState.GameWidth / 11 * 5), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[16] = new Vector2((float)(GameState.GameWidth / 11 * 6), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[17] = new Vector2((float)(GameState.GameWidth / 11 * 7), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[18] = new Vector2((float)(GameState.GameWidth / 11 * 8), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[19] = new Vector2((float)(GameState.GameWidth / 11 * 9), GameState.GameHeight / 4 * 3 - 20);
            vIconPlace[20] = new Vector2((float)(GameState.GameWidth / 11 * 10), GameState.GameHeight / 4 * 3 - 20);

            // Icon shadows are offset by 2 pixels rather than the 5 used for text, one for each
            // icon slot from 0 to 20, so vIconPlaceShadow also needs 21 entries.
            vIconPlaceShadow[0] = new Vector2((float)(2 + GameState.GameWidth / 10 * 0), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[1] = new Vector2((float)(2 + GameState.GameWidth / 11), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[2] = new Vector2((float)(2 + GameState.GameWidth / 11 * 2), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[3] = new Vector2((float)(2 + GameState.GameWidth / 11 * 3), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[4] = new Vector2((float)(2 + GameState.GameWidth / 11 * 4), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[5] = new Vector2((float)(2 + GameState.GameWidth / 11 * 5), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[6] = new Vector2((float)(2 + GameState.GameWidth / 11 * 6), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[7] = new Vector2((float)(2 + GameState.GameWidth / 11 * 7), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[8] = new Vector2((float)(2 + GameState.GameWidth / 11 * 8), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[9] = new Vector2((float)(2 + GameState.GameWidth / 11 * 9), (float)(2 + GameState.GameHeight / 4 * 2));
            vIconPlaceShadow[10] = new Vector2((float)(2 + GameState.GameWidth / 11 * 10), (float)(2 + GameState.GameHeight / 4 * 2));

            // The lower-row shadows follow the lower icon row, 2 pixels right of and below each
            // slot. At 1760 by 800, the shadow for slot 13 is (482, 582).
            vIconPlaceShadow[11] = new Vector2((float)(2 + GameState.GameWidth / 11), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[12] = new Vector2((float)(2 + GameState.GameWidth / 11 * 2), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[13] = new Vector2((float)(2 + GameState.GameWidth / 11 * 3), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[14] = new Vector2((float)(2 + GameState.GameWidth / 11 * 4), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[15] = new Vector2((float)(2 + GameState.GameWidth / 11 * 5), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[16] = new Vector2((float)(2 + GameState.GameWidth / 11 * 6), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[17] = new Vector2((float)(2 + GameState.GameWidth / 11 * 7), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[18] = new Vector2((float)(2 + GameState.GameWidth / 11 * 8), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[19] = new Vector2((float)(2 + GameState.GameWidth / 11 * 9), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
            vIconPlaceShadow[20] = new Vector2((float)(2 + GameState.GameWidth / 11 * 10), (float)(2 + GameState.GameHeight / 4 * 3 - 20));
        }
        #endregion
    }
}
