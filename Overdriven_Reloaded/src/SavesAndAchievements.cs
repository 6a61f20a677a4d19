/*
 * Holds a player's progress flags and the game's options, and stores them as two files inside one
 * storage container. The progress flags are stage unlocks, collectibles, challenges, achievements,
 * keys and puzzle cells. SaveSettings writes one plain-text line per option in a fixed order, and
 * LoadSettings must read them back in exactly that order. SaveGameState writes each progress flag
 * as an encrypted line, passing the flag's index to UserUtilities.Encrypt, and LoadGameState reads
 * the same lines in the same sequence. Every save or load first blocks on the device selector and
 * then on opening the container, and every one catches all exceptions. Smaller helpers apply a
 * key=value controller mapping file to a GamePadManager, build player labels, forward new
 * achievements to NetworkServiceWrapper and probe for optional content assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Nuclex.Input;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;
using Overdriven_Strings;
namespace Overdriven_Reloaded
{
    /// <summary>
    /// Mixes static state shared by all instances (content flags, file names) with per-instance
    /// progress arrays and options. The save and load methods read and write the instance arrays,
    /// so the instance that loaded a save is the one whose state a later save writes out.
    /// </summary>
    public class SavesAndAchievements
    {
        /// <summary>
        /// Static flags read by other code. DLC1 and DLC2 are set only by testDLC1 and testDLC2,
        /// depending on whether a content asset loads.
        /// </summary>
        public static bool DLC1 = false;
        public static bool DLC2 = false;
        public static bool DLC3 = false;

        public static string fileName_dlc1 = "content1";
        public static string fileName_dlc2 = "content2";

        public static string SteamAPIVersion = null;

        public static bool STEAM_INTEGRATION_ENABLED = false;

        /// <summary>
        /// Both names refer to files inside the container named by containerName, not paths on
        /// disk. The saves file holds one encrypted line per flag, and the settings file holds one
        /// readable value per line.
        /// </summary>
        public static string fileName_saves = "Overdriven_Reloaded_Saves.sav";
        public static string fileName_settings = "Overdriven_Reloaded_Settings.txt";

        public bool ChoiceMade;

        /// <summary>
        /// Start as the current display mode size. LoadSettings later overwrites them with the
        /// saved size, and falls back to the display mode again when a saved dimension is zero.
        /// </summary>
        public int GameWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
        public int GameHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
        public bool vSync = true;

        /// <summary>
        /// Every save and load opens this container, so renaming it makes existing settings and
        /// saves invisible to the load methods.
        /// </summary>
        public String containerName = "Overdriven_Reloaded";

        /// <summary>
        /// These three values are round-tripped as the first three lines of the settings file.
        /// LoadSettings parses them as int, bool and int in that order.
        /// </summary>
        private int currentLanguage;
        private bool frobnicate;
        private int elf;

        public int iZ;
        /// <summary>
        /// Each read of XZ increments iZ before returning it, so reading it has a side effect and
        /// no two reads return the same value. With iZ at 0, successive reads give 1, then 2, then
        /// 3.
        /// </summary>
        public int XZ
        {
            get
            {
                return ++iZ;
            }
        }

        /// <summary>
        /// This bound limits the save/load loop to cow indices 1..7. Cows 8, 9 and 10 are written
        /// as separate lines after the achievements 38..55 block. Index 0 is never stored.
        /// </summary>
        public int Original_WorldCows_Length = 8;
        /// <summary>
        /// Indices 0..10 exist. Nothing in this class sets a default, so every entry starts false.
        /// </summary>
        public bool[] WorldCows = new bool[11];

        /// <summary>
        /// Only indices 1..7 are saved and loaded. Index 0 keeps whatever value it has in memory.
        /// </summary>
        public bool[] Challenges = new bool[8];

        public StorageDevice saveDevice;

        /// <summary>
        /// This bound limits the loop to achievement indices 1..37. Indices 38..55 and 56..70 are
        /// written as two later blocks of individual lines, so all 71 slots except index 0 reach
        /// the file. Changing this constant shifts every line that follows it in the saves file.
        /// </summary>
        public int Original_Achievements_Length = 38;
        public bool[] Achievements = new bool[71];

        /// <summary>
        /// Stage 1 is set true by the constructor and by resetAll and is never written to the file.
        /// Stages 2..7 open the saves file and stages 8..10 come near its end.
        /// </summary>
        public bool[] StageIsUnlocked = new bool[11];

        /// <summary>
        /// This bound limits the loop to key indices 1..35. Keys 36..50 are written one per line
        /// later in the file.
        /// </summary>
        public int WorldKey_Length = 36;
        public bool[] WorldKey = new bool[51];

        /// <summary>
        /// All 60 cells, indices 0..59, are saved and loaded. Cells 1 and 15 start true after
        /// construction or a reset.
        /// </summary>
        public bool[] PuzzleMap = new bool[60];

        public bool FullScreen;

        public ArrayOfScoreEntry localWorldScores;
        public ArrayOfScoreEntry localLineScores;

        #region Saving Tools
        /// <summary>
        /// Scans every line of the file at path. Any line containing both the name and '=' yields
        /// the text after the first '=', with spaces and semicolons removed. Matching uses
        /// substring containment, and a later matching line overwrites an earlier one, so the last
        /// match wins. The method returns "-1" when nothing matches or the file cannot be opened. A
        /// failure partway through the file returns the last value found before it.
        /// </summary>
        public String getValueForStringInAStream(String name, String path)
        {
            String value = "-1";
            try
            {
                StreamReader reader = new StreamReader(path);
                while (!reader.EndOfStream)
                {
                    String line = reader.ReadLine();
                    if (line.Contains(name) && line.Contains("="))
                    {
                        char c = '=';
                        // Index 1 of the split is the text between the first and second '='. For
                        // example, "XBOX_BUTTON_A = 3;" splits into "XBOX_BUTTON_A " and " 3;",
                        // and the stripping below leaves "3".
                        value = line.Split(c)[1];
                        value = value.Replace(" ", "");
                        value = value.Replace(";", "");
                    }
                }
                reader.Dispose();
                reader.Close();
            }
            catch (Exception e)
            {
                //do nothing
            }
            // The string "-1" is the sentinel that LoadControllersMapping compares against after
            // parsing, to mean "keep the existing mapping".
            return value;
        }

        /// <summary>
        /// Reads up to 18 button numbers from a mapping file and copies each one into slots 0..4 of
        /// the matching GamePadManager array. A key that is absent yields -1, which leaves that
        /// button's current mapping alone. Each lookup reopens and rescans the whole file.
        /// </summary>
        public void LoadControllersMapping(GamePadManager gamePadManager)
        {
            try
            {
                // Path.Combine with a single argument returns it unchanged, so the file is looked
                // up relative to the process's current directory. A missing file changes nothing.
                String controllers_mapping = Path.Combine("controllers_mapping.txt");
                if (File.Exists(controllers_mapping))
                {
                    // Int32.Parse throws on a non-numeric value. The outer catch then abandons the
                    // rest of the file, but groups already applied keep their new values.
                    int XBOX_BUTTON_START = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_START", controllers_mapping));
                    int XBOX_BUTTON_BACK = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_BACK", controllers_mapping));
                    int XBOX_BUTTON_A = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_A", controllers_mapping));
                    int XBOX_BUTTON_B = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_B", controllers_mapping));
                    int XBOX_BUTTON_X = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_X", controllers_mapping));
                    int XBOX_BUTTON_Y = Int32.Parse(getValueForStringInAStream("XBOX_BUTTON_Y", controllers_mapping));
                    // Each of the five slots gets the same value. The target arrays need at least
                    // five entries, otherwise the index error is absorbed by the outer catch and
                    // the remaining groups are skipped.
                    for (int i = 0; i < 5; ++i)
                    {
                        if (XBOX_BUTTON_START != -1)
                            gamePadManager.XBOX_BUTTON_START[i] = XBOX_BUTTON_START;
                        if (XBOX_BUTTON_BACK != -1)
                            gamePadManager.XBOX_BUTTON_BACK[i] = XBOX_BUTTON_BACK;
                        if (XBOX_BUTTON_A != -1)
                            gamePadManager.XBOX_BUTTON_A[i] = XBOX_BUTTON_A;
                        if (XBOX_BUTTON_B != -1)
                            gamePadManager.XBOX_BUTTON_B[i] = XBOX_BUTTON_B;
                        if (XBOX_BUTTON_X != -1)
                            gamePadManager.XBOX_BUTTON_X[i] = XBOX_BUTTON_X;
                        if (XBOX_BUTTON_Y != -1)
                            gamePadManager.XBOX_BUTTON_Y[i] = XBOX_BUTTON_Y;
                    }

                    // This is the same pattern for the PlayStation-layout arrays. It runs only if
                    // every XBOX value parsed.
                    int PS_BUTTON_START = Int32.Parse(getValueForStringInAStream("PS_BUTTON_START", controllers_mapping));
                    int PS_BUTTON_BACK = Int32.Parse(getValueForStringInAStream("PS_BUTTON_BACK", controllers_mapping));
                    int PS_BUTTON_A = Int32.Parse(getValueForStringInAStream("PS_BUTTON_A", controllers_mapping));
                    int PS_BUTTON_B = Int32.Parse(getValueForStringInAStream("PS_BUTTON_B", controllers_mapping));
                    int PS_BUTTON_X = Int32.Parse(getValueForStringInAStream("PS_BUTTON_X", controllers_mapping));
                    int PS_BUTTON_Y = Int32.Parse(getValueForStringInAStream("PS_BUTTON_Y", controllers_mapping));
                    for (int i = 0; i < 5; ++i)
                    {
                        if (PS_BUTTON_START != -1)
                            gamePadManager.PS_BUTTON_START[i] = PS_BUTTON_START;
                        if (PS_BUTTON_BACK != -1)
                            gamePadManager.PS_BUTTON_BACK[i] = PS_BUTTON_BACK;
                        if (PS_BUTTON_A != -1)
                            gamePadManager.PS_BUTTON_A[i] = PS_BUTTON_A;
                        if (PS_BUTTON_B != -1)
                            gamePadManager.PS_BUTTON_B[i] = PS_BUTTON_B;
                        if (PS_BUTTON_X != -1)
                            gamePadManager.PS_BUTTON_X[i] = PS_BUTTON_X;
                        if (PS_BUTTON_Y != -1)
                            gamePadManager.PS_BUTTON_Y[i] = PS_BUTTON_Y;
                    }

                    // This is the same pattern for the generic-controller arrays. It is reached
                    // only if every XBOX and PS value parsed.
                    int GENERIC_BUTTON_START = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_START", controllers_mapping));
                    int GENERIC_BUTTON_BACK = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_BACK", controllers_mapping));
                    int GENERIC_BUTTON_A = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_A", controllers_mapping));
                    int GENERIC_BUTTON_B = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_B", controllers_mapping));
                    int GENERIC_BUTTON_X = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_X", controllers_mapping));
                    int GENERIC_BUTTON_Y = Int32.Parse(getValueForStringInAStream("GENERIC_BUTTON_Y", controllers_mapping));
                    for (int i = 0; i < 5; ++i)
                    {
                        if (GENERIC_BUTTON_START != -1)
                            gamePadManager.GENERIC_BUTTON_START[i] = GENERIC_BUTTON_START;
                        if (GENERIC_BUTTON_BACK != -1)
                            gamePadManager.GENERIC_BUTTON_BACK[i] = GENERIC_BUTTON_BACK;
                        if (GENERIC_BUTTON_A != -1)
                            gamePadManager.GENERIC_BUTTON_A[i] = GENERIC_BUTTON_A;
                        if (GENERIC_BUTTON_B != -1)
                            gamePadManager.GENERIC_BUTTON_B[i] = GENERIC_BUTTON_B;
                        if (GENERIC_BUTTON_X != -1)
                            gamePadManager.GENERIC_BUTTON_X[i] = GENERIC_BUTTON_X;
                        if (GENERIC_BUTTON_Y != -1)
                            gamePadManager.GENERIC_BUTTON_Y[i] = GENERIC_BUTTON_Y;
                    }
                }
            }
            catch (Exception e)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Builds a label from the localized Strings.Player text plus the player's number, 1 to 4.
        /// Any other PlayerIndex value yields "?".
        /// </summary>
        public static String GetGamerTag(PlayerIndex p)
        {
            if (p == PlayerIndex.One)
                return Strings.Player + "1";
            if (p == PlayerIndex.Two)
                return Strings.Player + "2";
            if (p == PlayerIndex.Three)
                return Strings.Player + "3";
            if (p == PlayerIndex.Four)
                return Strings.Player + "4";
            return "?";
        }

        /// <summary>
        /// The label is built from i directly, so any integer gives Strings.Player followed by that
        /// number. For example, 7 yields the player text followed by "7", and 0 yields it followed
        /// by "0".
        /// </summary>
        public static String GetGamerTagInt(int i)
        {
            PlayerIndex p = PlayerIndex.One;
            if (i == 1)
                p = PlayerIndex.One;
            else if (i == 2)
                p = PlayerIndex.Two;
            else if (i == 3)
                p = PlayerIndex.Three;
            else if (i == 4)
                p = PlayerIndex.Four;
            return Strings.Player + i.ToString();
        }
        #endregion

        /// <summary>
        /// Array elements already default to false, so the loops only make the starting state
        /// explicit. The lasting effect is the three defaults: puzzle cells 1 and 15 and stage 1
        /// set true.
        /// </summary>
        public SavesAndAchievements()
        {
            for (int i = 0; i < Challenges.Length; ++i)
                Challenges[i] = false;

            for (int i = 0; i < Achievements.Length; ++i)
                Achievements[i] = false;

            for (int i = 0; i < WorldKey.Length; ++i)
                WorldKey[i] = false;

            for (int i = 0; i < PuzzleMap.Length; i++)
                PuzzleMap[i] = false;
            PuzzleMap[1] = true;
            PuzzleMap[15] = true;

            for (int i = 0; i < StageIsUnlocked.Length; ++i)
                StageIsUnlocked[i] = false;
            StageIsUnlocked[1] = true;
        }

        /// <summary>
        /// Replaces each progress array with a fresh one, so any code still holding a reference to
        /// an old array keeps the old values. The sizes must cover the highest indices
        /// SaveGameState and LoadGameState touch, which are achievement 70, key 50, cow 10, stage
        /// 10 and puzzle cell 59. Otherwise those methods throw and the exception is swallowed.
        /// Options, scores and iZ are not touched.
        /// </summary>
        public void resetAll()
        {
            WorldCows = new bool[11] ;

            Challenges = new bool[8];

            Achievements = new bool[71];

            StageIsUnlocked = new bool[11];

            WorldKey = new bool[51];

            PuzzleMap = new bool[60];


            for (int i = 0; i < Challenges.Length; ++i)
                Challenges[i] = false;

            for (int i = 0; i < Achievements.Length; ++i)
                Achievements[i] = false;

            for (int i = 0; i < WorldKey.Length; ++i)
                WorldKey[i] = false;

            for (int i = 0; i < PuzzleMap.Length; i++)
                PuzzleMap[i] = false;
            // These are the same defaults as the constructor. Without them, a reset player would
            // have no starting stage or revealed puzzle cells.
            PuzzleMap[1] = true;
            PuzzleMap[15] = true;

            for (int i = 0; i < StageIsUnlocked.Length; ++i)
                StageIsUnlocked[i] = false;
            StageIsUnlocked[1] = true;

        }

        /// <summary>
        /// Returns true only when the achievement was not yet set and the network call did not
        /// throw. The flag is set before the call, so a failed send still records the achievement
        /// locally, and later calls for that id return false without retrying the send. An id
        /// outside 0..70 throws from the index check, which sits outside the try.
        /// </summary>
        public bool unlockSuccess(int successId)
        {
            if (Achievements[successId] == false)
            {
                Achievements[successId] = true;
                try
                {
                    sendSuccessToNetworkService(successId);
                    return true;
                }
                catch (Exception e)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Translates the numeric id into an API name through OverdrivenSuccess.SUCCESS_API_NAME,
        /// so the id must also be a valid index there. Any exception goes to the caller, which in
        /// unlockSuccess is caught.
        /// </summary>
        public void sendSuccessToNetworkService(int successId)
        {
            NetworkServiceWrapper.unlockAchievement(OverdrivenSuccess.SUCCESS_API_NAME[successId]);
        }


        #region Updating saves and achievements
        /// <summary>
        /// Has no body. LoadSettings and LoadGameState call it after a complete read, so code
        /// placed here runs after each fully parsed load.
        /// </summary>
        public void Update()
        {
        }

        /// <summary>
        /// Plays the NoSound sound and switches the shared static GameState.State to
        /// STATE_UNLOGGED.
        /// </summary>
        public void BuyTheGame(PlayerIndex p, SoundManager soundManager, GameState gameState)
        {
            soundManager.PlaySound(soundManager.NoSound);
            GameState.State = GameState.STATE_UNLOGGED;
        }
        #endregion

        #region LoadingAndSaving
        /// <summary>
        /// Blocks the calling thread until the storage device selector completes, passing no player
        /// index and no callback. Any exception returns null. The callers then fail on
        /// BeginOpenContainer, and their own catch turns the save or load into a silent no-op.
        /// </summary>
        private static StorageDevice getStorageDevice()
        {
            try
            {
                IAsyncResult asyncResult =
                    StorageDevice.BeginShowSelector(null, null);
                asyncResult.AsyncWaitHandle.WaitOne();

                StorageDevice storageDevice =
                    StorageDevice.EndShowSelector(asyncResult);
                // The wait handle is closed only after EndShowSelector has consumed the result.
                asyncResult.AsyncWaitHandle.Close();
                return storageDevice;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites the settings file from scratch as 20 lines. LoadSettings parses these lines
        /// positionally, so adding, removing or reordering a line here needs the same change there.
        /// Booleans are written with ToString as "True" or "False", which is the form Boolean.Parse
        /// reads back.
        /// </summary>
        public void SaveSettings(GameManager gameManager, GameState gameState)
        {
            try
            {
                #region Video Settings
                // A null device from getStorageDevice makes the next call throw, and the catch at
                // the end discards the whole save.
                StorageDevice storageDevice = getStorageDevice();

                IAsyncResult asyncResult =
                    storageDevice.BeginOpenContainer(containerName, null, null);

                // Wait for the WaitHandle to become signaled.
                asyncResult.AsyncWaitHandle.WaitOne();

                // Call EndOpenContainer to close the wait handle.
                using (StorageContainer container =
                    storageDevice.EndOpenContainer(asyncResult))
                {
                    // Safe to close here because EndOpenContainer has already consumed the result.
                    // The container itself stays open until the using block ends.
                    asyncResult.AsyncWaitHandle.Close();

                    // Check to see whether the save exists.
                    if (container.FileExists(fileName_settings))
                        // Delete it so that we can create one fresh.
                        container.DeleteFile(fileName_settings);

                    // Create the file.
                    using (Stream stream = container.CreateFile(fileName_settings))
                    {
                        // Disposing the writer flushes it and closes the underlying stream, before
                        // the container's own disposal.
                        using (StreamWriter swriter = new StreamWriter(stream))
                        {
                            swriter.WriteLine(currentLanguage);

                            swriter.WriteLine(frobnicate);

                            swriter.WriteLine(elf);
                            swriter.WriteLine(gameManager.gameMode.difficultyLevel);
                            swriter.WriteLine(gameManager.EnableInterlace);
                            swriter.WriteLine(gameManager.EnableMusic);
                            swriter.WriteLine(gameManager.EnableFemaleVoice);
                            swriter.WriteLine(gameManager.DialogsOff);

                            swriter.WriteLine(gameState.IsFullScreen);
                            swriter.WriteLine(gameState.Width);
                            swriter.WriteLine(gameState.Height);
                            swriter.WriteLine(gameManager.InterlacesLevel);
                            swriter.WriteLine(gameState.VSync);

                            swriter.WriteLine(gameManager.gamePadManager.PS_Button_Layout);

                            if (Strings.Culture.TwoLetterISOLanguageName == "fr")
                                swriter.WriteLine("fr");
                            else if (Strings.Culture.TwoLetterISOLanguageName == "de")
                                swriter.WriteLine("de");
                            else if (Strings.Culture.TwoLetterISOLanguageName == "es")
                                swriter.WriteLine("es");
                            else if (Strings.Culture.TwoLetterISOLanguageName == "pt")
                                swriter.WriteLine("pt");
                            else if (Strings.Culture.TwoLetterISOLanguageName == "en")
                                swriter.WriteLine("en");
                            else if (Strings.Culture.TwoLetterISOLanguageName == "zh-Hans" || Strings.Culture.TwoLetterISOLanguageName == "zh")
                                swriter.WriteLine("zh-Hans");
                            else
                                swriter.WriteLine("en");

                            swriter.WriteLine(GameManager.BOSS_HEALTHBAR_PLACE);
                            swriter.WriteLine(GameManager.SCORE_TO_BEAT_TYPE);
                            swriter.WriteLine(gameState.preferredMultiSampling);
                            swriter.WriteLine(gameManager.tvMask);

                            swriter.WriteLine(GameState.ForceQuatreTiers);
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Rewrites the saves file as 206 encrypted lines. Each line is a flag's "True" or "False"
        /// text passed to UserUtilities.Encrypt with the flag's index, so the same index value is
        /// reused across arrays. For example, stage 2, cow 2 and challenge 2 are all encrypted with
        /// 2. LoadGameState reads the lines strictly in sequence, so a new flag must be appended at
        /// the same position in both methods.
        /// </summary>
        public void SaveGameState(GameManager gameManager, GameState gameState)
        {
            try
            {
                #region Saving in 'saves.sav'
                // A null device or a failed container open throws, and the final catch discards
                // the save. The existing file is deleted only once the container is open.
                StorageDevice storageDevice = getStorageDevice();

                IAsyncResult asyncResult =
                    storageDevice.BeginOpenContainer(containerName, null, null);

                // Wait for the WaitHandle to become signaled.
                asyncResult.AsyncWaitHandle.WaitOne();

                // Call EndOpenContainer to close the wait handle.
                using (StorageContainer container =
                    storageDevice.EndOpenContainer(asyncResult))
                {
                    asyncResult.AsyncWaitHandle.Close();

                    // Check to see whether the save exists.
                    if (container.FileExists(fileName_saves))
                        // Delete it so that we can create one fresh.
                        container.DeleteFile(fileName_saves);

                    // Create the file.
                    using (Stream stream = container.CreateFile(fileName_saves))
                    {
                        using (StreamWriter swriter = new StreamWriter(stream))
                        {
                            #region Encrypting

                            #region Dungeon LOCKING logic
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[2].ToString(), 2));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[3].ToString(), 3));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[4].ToString(), 4));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[5].ToString(), 5));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[6].ToString(), 6));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[7].ToString(), 7));
                            #endregion

                            #region Cows

                            for (int i = 1; i < Original_WorldCows_Length; i++)
                                swriter.WriteLine(UserUtilities.Encrypt(WorldCows[i].ToString(), i));

                            #endregion

                            #region Challenges

                            for (int i = 1; i < Challenges.Length; i++)
                                swriter.WriteLine(UserUtilities.Encrypt(Challenges[i].ToString(), i));
                            #endregion

                            #region Achievements

                            for (int i = 1; i < Original_Achievements_Length; i++)
                                swriter.WriteLine(UserUtilities.Encrypt(Achievements[i].ToString(), i));

                            #endregion

                            #region Keys

                            for (int i = 1; i < WorldKey_Length; i++)
                                swriter.WriteLine(UserUtilities.Encrypt(WorldKey[i].ToString(), i));

                            #endregion

                            #region Puzzle Masp

                            for (int i = 0; i < PuzzleMap.Length; i++)
                                swriter.WriteLine(UserUtilities.Encrypt(PuzzleMap[i].ToString(), i));

                            #endregion

                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[38].ToString(), 38));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[39].ToString(), 39));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[40].ToString(), 40));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[41].ToString(), 41));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[42].ToString(), 42));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[43].ToString(), 43));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[44].ToString(), 44));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[45].ToString(), 45));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[46].ToString(), 46));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[47].ToString(), 47));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[48].ToString(), 48));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[49].ToString(), 49));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[50].ToString(), 50));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[51].ToString(), 51));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[52].ToString(), 52));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[53].ToString(), 53));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[54].ToString(), 54));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[55].ToString(), 55));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldCows[8].ToString(), 8)); //Cow 8
                            swriter.WriteLine(UserUtilities.Encrypt(WorldCows[9].ToString(), 9));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldCows[10].ToString(), 10));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[36].ToString(), 36));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[37].ToString(), 37));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[38].ToString(), 38));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[39].ToString(), 39));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[40].ToString(), 40));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[41].ToString(), 41));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[42].ToString(), 42));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[43].ToString(), 43));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[44].ToString(), 44));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[45].ToString(), 45));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[46].ToString(), 46));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[47].ToString(), 47));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[48].ToString(), 48));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[49].ToString(), 49));
                            swriter.WriteLine(UserUtilities.Encrypt(WorldKey[50].ToString(), 50));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[8].ToString(), 8));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[9].ToString(), 9));
                            swriter.WriteLine(UserUtilities.Encrypt(StageIsUnlocked[10].ToString(), 10));

                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[56].ToString(), 56));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[57].ToString(), 57));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[58].ToString(), 58));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[59].ToString(), 59));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[60].ToString(), 60));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[61].ToString(), 61));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[62].ToString(), 62));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[63].ToString(), 63));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[64].ToString(), 64));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[65].ToString(), 65));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[66].ToString(), 66));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[67].ToString(), 67));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[68].ToString(), 68));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[69].ToString(), 69));
                            swriter.WriteLine(UserUtilities.Encrypt(Achievements[70].ToString(), 70));
                            #endregion
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Reads the 20 settings lines positionally and applies them to this object, gameManager,
        /// gameState, soundManager and several statics. A parse failure stops at the bad line:
        /// values read before it are kept, later ones keep their old values, and Update is not
        /// called. When the file is missing, the current values are written out and the method
        /// calls itself to read them back.
        /// </summary>
        public void LoadSettings(GameManager gameManager, GameState gameState, SoundManager soundManager)
        {
            try
            {
                // Any failure to get the device or open the container leaves every setting
                // unchanged.
                StorageDevice storageDevice = getStorageDevice();

                IAsyncResult asyncResult =
                    storageDevice.BeginOpenContainer(containerName, null, null);

                // Wait for the WaitHandle to become signaled.
                asyncResult.AsyncWaitHandle.WaitOne();

                using (StorageContainer container =
                    storageDevice.EndOpenContainer(asyncResult))
                {
                    asyncResult.AsyncWaitHandle.Close();

                    #region Read Settings
                    // Check to see whether the save exists.
                    if (container.FileExists(fileName_settings))
                    {
                        using (Stream stream = container.OpenFile(fileName_settings, FileMode.Open))
                        {
                            using (StreamReader sreader = new StreamReader(stream))
                            {
                                currentLanguage = Int32.Parse(sreader.ReadLine());

                                frobnicate = Boolean.Parse(sreader.ReadLine());
                                elf = Int32.Parse(sreader.ReadLine());

                                gameManager.gameMode.difficultyLevel = Int32.Parse(sreader.ReadLine());
                                gameManager.EnableInterlace = Boolean.Parse(sreader.ReadLine());
                                gameManager.EnableMusic = Boolean.Parse(sreader.ReadLine());
                                // Music on sets the music volume to MaxMusicVolume and the media
                                // volume to MaxSoundVolume. Music off sets both volumes to zero.
                                if (gameManager.EnableMusic)
                                {
                                    soundManager.MusicVolume = SoundManager.MaxMusicVolume;
                                    soundManager.SetMediaVolume(SoundManager.MaxSoundVolume);
                                }
                                else
                                {
                                    soundManager.MusicVolume = 0f;
                                    soundManager.SetMediaVolume(0f);
                                }

                                gameManager.EnableFemaleVoice = Boolean.Parse(sreader.ReadLine());
                                gameManager.DialogsOff = Boolean.Parse(sreader.ReadLine());

                                // The saved full-screen flag, width and height are copied to both
                                // this object and gameState.
                                FullScreen = Boolean.Parse(sreader.ReadLine());
                                gameState.IsFullScreen = FullScreen;
                                GameWidth = Int32.Parse(sreader.ReadLine());
                                gameState.Width = GameWidth;
                                GameHeight = Int32.Parse(sreader.ReadLine());
                                gameState.Height = GameHeight;
                                // A saved zero dimension makes this object's GameWidth or
                                // GameHeight fall back to the current display mode size.
                                if (GameWidth == 0)
                                    GameWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                                if (GameHeight == 0)
                                    GameHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;

                                int interlaceLevel = Int32.Parse(sreader.ReadLine());
                                if (interlaceLevel == 0)
                                {
                                    gameManager.EnableInterlace = true;
                                    gameManager.InterlacesLevel = 1;
                                }
                                else
                                    gameManager.InterlacesLevel = interlaceLevel;
                                gameState.VSync = Boolean.Parse(sreader.ReadLine());
                                gameManager.gamePadManager.PS_Button_Layout = Boolean.Parse(sreader.ReadLine());
                                // The culture line is read only if the stream has more text. If
                                // the file ends here, the next ReadLine returns null and
                                // Int32.Parse throws. The outer catch absorbs that, so the last
                                // five settings stay unchanged.
                                if (!sreader.EndOfStream)
                                    try
                                    {
                                        // An unknown culture name throws into the inner catch,
                                        // which keeps the previous culture and lets the remaining
                                        // lines load. On success, the thread culture, UI culture
                                        // and Strings.Culture all switch, and the font and world
                                        // text are rebuilt for the new language.
                                        Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(sreader.ReadLine());
                                        Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                                        Strings.Culture = Thread.CurrentThread.CurrentCulture;
                                        Overdriven.setSpriteFont();
                                        MenuManager.resetWorldText();
                                    }
                                    catch (Exception e)
                                    {

                                    }

                                GameManager.BOSS_HEALTHBAR_PLACE = Int32.Parse(sreader.ReadLine());
                                GameManager.SCORE_TO_BEAT_TYPE = Int32.Parse(sreader.ReadLine());

                                gameState.preferredMultiSampling = Boolean.Parse(sreader.ReadLine());
                                gameManager.tvMask = Boolean.Parse(sreader.ReadLine());

                                GameState.ForceQuatreTiers = Boolean.Parse(sreader.ReadLine());

                                // Runs only when all 20 lines parsed.
                                Update();
                            }
                        }
                    }
                    else
                    {
                        // No settings file yet, so the current in-memory values are written as a
                        // new file. The recursive call then reads them back, so first-run defaults
                        // go through the same parsing and side effects as a normal load.
                        SaveSettings(gameManager, gameState);
                        LoadSettings(gameManager, gameState, soundManager);
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Reads the 206 lines written by SaveGameState in the same order, decrypting each with the
        /// same index that encrypted it. A missing file changes nothing, and unlike LoadSettings no
        /// file is created. A short or unreadable file updates only the flags before the failing
        /// line, and the derived unlocks and Update are then skipped.
        /// </summary>
        public void LoadGameState(GameManager gameManager, GameState gameState, SoundManager soundManager)
        {
            try
            {
                // A null device throws into the final catch, leaving all progress as it was.
                StorageDevice storageDevice = getStorageDevice();

                IAsyncResult asyncResult =
                    storageDevice.BeginOpenContainer(containerName, null, null);

                // Wait for the WaitHandle to become signaled.
                asyncResult.AsyncWaitHandle.WaitOne();

                using (StorageContainer container =
                    storageDevice.EndOpenContainer(asyncResult))
                {
                    asyncResult.AsyncWaitHandle.Close();

                    #region Read saves
                    // Check to see whether the save exists.
                    if (container.FileExists(fileName_saves))
                    {
                        using (Stream stream = container.OpenFile(fileName_saves, FileMode.Open))
                        {
                            using (StreamReader sreader = new StreamReader(stream))
                            {
                                #region Dungeon UNLOCKING logic
                                StageIsUnlocked[2] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 2));
                                StageIsUnlocked[3] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 3));
                                StageIsUnlocked[4] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 4));
                                StageIsUnlocked[5] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 5));
                                StageIsUnlocked[6] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 6));
                                StageIsUnlocked[7] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 7));
                                #endregion
                                #region Cows

                                for (int i = 1; i < Original_WorldCows_Length; i++)
                                    WorldCows[i] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), i));

                                #endregion
                                #region Challenges

                                for (int i = 1; i < Challenges.Length; i++)
                                    Challenges[i] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), i));

                                #endregion
                                #region Achievements

                                for (int i = 1; i < Original_Achievements_Length; i++)
                                    Achievements[i] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), i));

                                #endregion

                                #region Keys

                                for (int i = 1; i < WorldKey_Length; i++)
                                    WorldKey[i] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), i));

                                #endregion

                                #region Puzzle Masp

                                for (int i = 0; i < PuzzleMap.Length; i++)
                                    PuzzleMap[i] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), i));

                                #endregion

                                Achievements[38] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 38));
                                Achievements[39] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 39));
                                Achievements[40] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 40));
                                Achievements[41] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 41));
                                Achievements[42] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 42));
                                Achievements[43] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 43));
                                Achievements[44] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 44));
                                Achievements[45] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 45));
                                Achievements[46] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 46));
                                Achievements[47] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 47));
                                Achievements[48] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 48));
                                Achievements[49] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 49));
                                Achievements[50] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 50));
                                Achievements[51] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 51));
                                Achievements[52] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 52));
                                Achievements[53] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 53));
                                Achievements[54] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 54));
                                Achievements[55] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 55));
                                WorldCows[8] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 8));
                                WorldCows[9] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 9));
                                WorldCows[10] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 10));
                                WorldKey[36] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 36));
                                WorldKey[37] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 37));
                                WorldKey[38] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 38));
                                WorldKey[39] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 39));
                                WorldKey[40] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 40));
                                WorldKey[41] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 41));
                                WorldKey[42] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 42));
                                WorldKey[43] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 43));
                                WorldKey[44] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 44));
                                WorldKey[45] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 45));
                                WorldKey[46] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 46));
                                WorldKey[47] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 47));
                                WorldKey[48] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 48));
                                WorldKey[49] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 49));
                                WorldKey[50] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 50));

                                StageIsUnlocked[8] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 8));
                                StageIsUnlocked[9] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 9));
                                StageIsUnlocked[10] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 10));

                                Achievements[56] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 56));
                                Achievements[57] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 57));
                                Achievements[58] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 58));
                                Achievements[59] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 59));
                                Achievements[60] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 60));
                                Achievements[61] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 61));
                                Achievements[62] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 62));
                                Achievements[63] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 63));
                                Achievements[64] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 64));
                                Achievements[65] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 65));
                                Achievements[66] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 66));
                                Achievements[67] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 67));
                                Achievements[68] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 68));
                                Achievements[69] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 69));
                                Achievements[70] = Boolean.Parse(UserUtilities.Decrypt(sreader.ReadLine(), 70));

                                // Derived unlocks are applied after reading and override the saved
                                // values. For example, a file with stage 6 True and stage 10 False
                                // loads with stage 10 true. Stage 7 likewise unlocks stage 9.
                                if (StageIsUnlocked[6])
                                    StageIsUnlocked[10] = true;
                                if (StageIsUnlocked[7])
                                    StageIsUnlocked[9] = true;

                                // Reached only when every line parsed.
                                Update();
                            }
                        }
                    }

                    #endregion
                }
            }
            catch (Exception e)
            {
            }
        }
        #endregion

        /// <summary>
        /// Detects optional content by trying to load the texture asset "Content1". Any exception,
        /// such as a missing asset, sets the static DLC1 to false. The flag is shared by all
        /// instances and reflects only the most recent call.
        /// </summary>
        public void testDLC1(ContentManager content)
        {
            try
            {
                Texture2D character = content.Load<Texture2D>("Content1");
                DLC1 = true;
            }
            catch (Exception e)
            {
                DLC1 = false;
            }
        }
        /// <summary>
        /// Same probe for the asset "Content2", setting the static DLC2.
        /// </summary>
        public void testDLC2(ContentManager content)
        {
            try
            {
                Texture2D character = content.Load<Texture2D>("Content2");
                DLC2 = true;
            }
            catch (Exception e)
            {
                DLC2 = false;
            }
        }
    }
}
