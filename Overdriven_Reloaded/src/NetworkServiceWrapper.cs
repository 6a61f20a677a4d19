using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Threading;
using Steamworks;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// We wrap the actual Steam access here in a common API
    /// </summary>
    public class NetworkServiceWrapper
    {
        public static ArrayOfScoreEntry scores;
        /// <summary>
        /// KeepBest: the service keeps the player's higher score, so uploading a lower score does
        /// not overwrite a better one.
        /// </summary>
        const ELeaderboardUploadScoreMethod s_leaderboardMethod = ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest;
        /// <summary>
        /// Shared by every request. It is set only by OnLeaderboardFindResult, and uploads and
        /// downloads use whatever handle it holds at that moment.
        /// </summary>
        static SteamLeaderboard_t s_currentLeaderboard;

        public static string OVERDRIVEN_RELOADED_ARCADE = "OVERDRIVEN_RELOADED_ARCADE";
        public static string OVERDRIVEN_RELOADED_MANIAC_SCORES = "OVERDRIVEN_RELOADED_MANIAC_SCORES";
        public static string OVERDRIVEN_RELOADED_MANIAC_CONTINUES = "OVERDRIVEN_RELOADED_MANIAC_CONTINUES";
        public static string OVERDRIVEN_RELOADED_EASY = "OVERDRIVEN_RELOADED_EASY";
        public static string OVERDRIVEN_RELOADED_NORMAL = "OVERDRIVEN_RELOADED_NORMAL";
        public static string OVERDRIVEN_RELOADED_HARD = "OVERDRIVEN_RELOADED_HARD";
        public static string OVERDRIVEN_RELOADED_NIGHTMARE = "OVERDRIVEN_RELOADED_NIGHTMARE";
        public static string OVERDRIVEN_RELOADED_LINE = "OVERDRIVEN_RELOADED_LINE";
        public static string OVERDRIVEN_RELOADED_BOSS_RUSH = "OVERDRIVEN_RELOADED_BOSS_RUSH";
        public static string OVERDRIVEN_RELOADED_BOSS_RUSH_SE = "OVERDRIVEN_RELOADED_BOSS_RUSH_SE";

        private static CallResult<LeaderboardFindResult_t> m_findResult = new CallResult<LeaderboardFindResult_t>();
        private static CallResult<LeaderboardScoreUploaded_t> m_uploadResult = new CallResult<LeaderboardScoreUploaded_t>();
        private static CallResult<LeaderboardScoresDownloaded_t> m_findEntriesResult = new CallResult<LeaderboardScoresDownloaded_t>();
        private static CallResult<NumberOfCurrentPlayers_t> m_NumberOfCurrentPlayers;
        private static CallResult<LeaderboardFindResult_t> m_callResultFindLeaderboard;
        private static Callback<PersonaStateChange_t> m_PersonaStateChange;
        private static Callback<UserStatsReceived_t> m_UserStatsReceived;

        public static bool IsThreadIsRunning = false;
        /// <summary>
        /// Cycles GLOBAL_SCORE, then USER_SCORE, then FRIENDS_SCORE; see changeLeaderBoardMethod.
        /// The start/end range goes with the kind.
        /// </summary>
        public static int getleaderboard_requestKind = 1;
        public static int getleaderboard_start = 1;
        public static int getleaderboard_end = 8;

        public static int GLOBAL_SCORE = 1;
        public static int USER_SCORE = 2;
        public static int FRIENDS_SCORE = 3;


        /// <summary>
        /// Advances to the next request kind and resets the range. USER_SCORE uses 0..7 because,
        /// for the around-user request, start and end are offsets from the player's own rank. The
        /// other kinds use ranks 1..8. Any unknown value restarts at GLOBAL_SCORE.
        /// </summary>
        public static void changeLeaderBoardMethod()
        {
            getleaderboard_start = 1;
            getleaderboard_end = 8;

            if (getleaderboard_requestKind == GLOBAL_SCORE)
            {
                getleaderboard_requestKind = USER_SCORE;
                getleaderboard_start = 0;
                getleaderboard_end = 7;
            }
            else if (getleaderboard_requestKind == USER_SCORE)
            {
                getleaderboard_requestKind = FRIENDS_SCORE;
            }
            else if (getleaderboard_requestKind == FRIENDS_SCORE)
            {
                getleaderboard_requestKind = GLOBAL_SCORE;
            }
            else
            {
                getleaderboard_requestKind = GLOBAL_SCORE;
            }

        }

        // <summary>   Gets the current name of the request kind.  </summary>
        // <returns>   The current name of the request kind.  </returns>
        public static string getCurrentRequestKindName()
        {
            if (getleaderboard_requestKind == GLOBAL_SCORE)
            {
                return "Top 8";
            }
            else if (getleaderboard_requestKind == USER_SCORE)
            {

                return "User";
            }
            else if (getleaderboard_requestKind == FRIENDS_SCORE)
            {
                return "Friends";
            }
            return "";
        }

        /// <summary>
        /// Handles are kept in static fields so the registered callbacks stay referenced and are
        /// not collected.
        /// </summary>
        public static void InitializeCallbacks()
        {
            m_NumberOfCurrentPlayers = CallResult<NumberOfCurrentPlayers_t>.Create(OnNumberOfCurrentPlayers);
            m_callResultFindLeaderboard = CallResult<LeaderboardFindResult_t>.Create(OnFindLeaderboard);
            m_PersonaStateChange = Callback<PersonaStateChange_t>.Create(OnPersonaStateChange);
            m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(delegate(UserStatsReceived_t pCallback) { System.Console.WriteLine("[" + UserStatsReceived_t.k_iCallback + " - UserStatsReceived] - " + pCallback.m_eResult + " -- " + pCallback.m_nGameID + " -- " + pCallback.m_steamIDUser); });
        }

        // Default ctor
        public NetworkServiceWrapper()
        {
            NetworkServiceWrapper.init();
        }

        // Connects to Steam and registers the callbacks
        public static void init()
        {
            // SteamAPI.Init is only attempted once here; the attempt counter never causes a retry.
            int attempts = 0;
            // Connection to Steam Server
            try
            {
                if (!SteamAPI.Init())
                {
                    System.Console.WriteLine("SteamAPI.Init() failed!");
                    if (attempts == 3)
                    {
                        return;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                        attempts++;
                    }
                }
            }
            catch (System.DllNotFoundException)
            { // We catch this exception here, as it will be the first occurence of it.
                return;
            }
            // Validate any critical ABI assumptions, make sure we are using the correct DLL.

            if (!Packsize.Test())
            {
                System.Console.WriteLine("You're using the wrong Steamworks.NET Assembly for this platform!");
                return;
            }

            // There's no sense in using those calls, if the API could not be correctly Init'd. But SteamAPI.Init() must be called first!
            if (!DllCheck.Test())
            {
                System.Console.WriteLine("You're using the wrong dlls for this platform!");
                return;
            }

            // Reached only if Init did not throw and both DLL checks passed.
            InitializeCallbacks();
        }

        public static string RemoveSpecialCharacters(string str)
        {
            return str;
        }

        /// <summary>   Gets the player name.   </summary>
        /// <returns>   The player name.  </returns>
        public static string getPlayerName()
        {
            return NetworkServiceWrapper.RemoveSpecialCharacters(SteamFriends.GetPersonaName());
        }

        /// <summary>   Gets the current language.  </summary>
        /// <returns>   The current language.    </returns>
        public static string getCurrentLanguage()
        {
            return SteamApps.GetCurrentGameLanguage();
        }

        /// <summary>   Unlocks an achievement and stores the stats.   </summary>
        /// <returns>   Always true. </returns>
        public static bool unlockAchievement(String achievement_API_NAME)
        {
            // StoreStats is what sends the unlock to the server; SetAchievement alone only changes
            // the local state.
            SteamUserStats.SetAchievement(achievement_API_NAME);

            SteamUserStats.StoreStats();
            return true;
        }

        // <summary>   Request the current stats.  </summary>
        // <returns>   true if it succeeds, false if it fails.  </returns>
        public static bool requestCurrentStats()
        {
            return SteamUserStats.RequestCurrentStats();
        }

        /// <summary>   Gets the Application name.   </summary>
        /// <returns>   The Application name.  </returns>
        public static string getAppName()
        {
            AppId_t appId = SteamUtils.GetAppID();
            return appId.m_AppId.ToString();
        }

        /// <summary>   Gets the corresponding leaderboard name.  </summary>
        /// <param name="iDifficultyLevel"> The difficulty level.   </param>
        /// <param name="gameMode">         The game mode.  </param>
        /// <returns>   The corresponding leaderboard name. </returns>
        private static string getCorrespondingLeaderboardName(int iDifficultyLevel, int gameMode)
        {
            // Difficulty 4 and 5 share the nightmare board. Any other difficulty in story mode, or
            // any unknown mode, falls back to a default board.
            if (gameMode == GameMode.STORY)
            {
                switch (iDifficultyLevel)
                {
                    case 1:
                        return OVERDRIVEN_RELOADED_EASY;
                    case 2:
                        return OVERDRIVEN_RELOADED_NORMAL;
                    case 3:
                        return OVERDRIVEN_RELOADED_HARD;
                    case 4:
                        return OVERDRIVEN_RELOADED_NIGHTMARE;
                    case 5:
                        return OVERDRIVEN_RELOADED_NIGHTMARE;
                    default:
                        return OVERDRIVEN_RELOADED_NORMAL;
                }
            }
            else if (gameMode == GameMode.ARCADE)
            {
                return OVERDRIVEN_RELOADED_ARCADE;
            }
            else if (gameMode == GameMode.MANIC)
            {
                return OVERDRIVEN_RELOADED_MANIAC_SCORES;
            }
            else if (gameMode == GameMode.MANIC_CONTINUES)
            {
                return OVERDRIVEN_RELOADED_MANIAC_CONTINUES;
            }
            else if (gameMode == GameMode.THE_LINE)
            {
                return OVERDRIVEN_RELOADED_LINE;
            }
            else if (gameMode == GameMode.BOSS_RUSH)
            {
                // With the DLC flag set, boss rush scores go to a separate board.
                if (SavesAndAchievements.DLC1)
                {
                    return OVERDRIVEN_RELOADED_BOSS_RUSH_SE;
                }
                else
                {
                    return OVERDRIVEN_RELOADED_BOSS_RUSH;
                }
            }
            else
            {
                return OVERDRIVEN_RELOADED_ARCADE;
            }
        }

        /// <summary>
        /// Arguments for the worker thread are handed over through these statics, because
        /// ThreadStart takes no parameters. A second postScore call before the thread reads them
        /// will overwrite them.
        /// </summary>
        static int postScore_DifficultyLevel;
        static int postScore_Score;
        static int postScore_GameMode;
        /// <summary>
        /// Runs on the worker thread. It blocks in 2 s steps until the board is found, then another
        /// 2 s for the upload, pumping callbacks after each wait.
        /// </summary>
        public static void postScore()
        {
            IsThreadIsRunning = true;
            // Before we use any Steam Callresult, we need to update stats.
            SteamUserStats.RequestCurrentStats();
            // Initialize the leaderboard
            InitLeaderboardsAndWAit(getCorrespondingLeaderboardName(postScore_DifficultyLevel, postScore_GameMode));
            // Upload the score we acquired.
            uploadScoreAndWait(postScore_Score);
            IsThreadIsRunning = false;
        }

        static Thread score_Thread;
        public static bool postScore(int score, int iDifficultyLevel, int gameMode)
        {

            postScore_DifficultyLevel = iDifficultyLevel;
            postScore_Score = score;
            postScore_GameMode = gameMode;
            // This score thread is stored in score_Thread, so a later getLeaderboardsEntries call
            // waits for it to finish first.
            score_Thread = new Thread(new ThreadStart(postScore));
            score_Thread.Start();

            return true;
        }

        /// <summary>   Uploads the score.    </summary>
        /// <param name="score">    The score.  </param>
        public static void uploadScore(int score)
        {
            SteamAPICall_t handle = SteamUserStats.UploadLeaderboardScore(s_currentLeaderboard, s_leaderboardMethod, score, null, 0);
            // The upload result is tied to the find-leaderboard call result with no handler. This
            // replaces any pending find on that object, and nothing runs when the upload
            // completes.
            m_callResultFindLeaderboard.Set(handle, null);

            // Starts a repeating 2 s timer that pumps callbacks. Each call replaces timer1 with a
            // new one, and the old timer is not disposed here.
            InitTimer();
        }

        /// <summary>   Uploads the score.    </summary>
        /// <param name="score">    The score.  </param>
        public static void uploadScoreAndWait(int score)
        {
            SteamAPICall_t handle = SteamUserStats.UploadLeaderboardScore(s_currentLeaderboard, s_leaderboardMethod, score, null, 0);
            m_callResultFindLeaderboard.Set(handle, null);
            // Fixed 2 s sleep and one callback pump; the result is only handled if it arrived by
            // then.
            waitAndRunCallBacks();
        }

        /// <summary>   Initializes the leaderboards.   </summary>
        public static void InitLeaderboards(string s_leaderboardName)
        {
            SteamAPICall_t handle = SteamUserStats.FindLeaderboard(s_leaderboardName);
            m_findResult.Set(handle, OnLeaderboardFindResult);

            InitTimer();
        }

        /// <summary>   Initializes the leaderboards and wait.  </summary>
        /// <param name="s_leaderboardName">    Name of the sleaderboard.</param>
        public static void InitLeaderboardsAndWAit(string s_leaderboardName)
        {
            SteamAPICall_t handle = SteamUserStats.FindLeaderboard(s_leaderboardName);
            m_findResult.Set(handle, OnLeaderboardFindResult);

            waitAndRunCallBacks();
            while (m_findResult.IsActive())
            {
                waitAndRunCallBacks();
            }
        }

        /// <summary>   Callback for called when [leaderboard find result].  </summary>
        /// <param name="pCallback">    The callback.   </param>
        /// <param name="failure">   true if i o failure.    </param>
        private static void OnLeaderboardFindResult(LeaderboardFindResult_t pCallback, bool failure)
        {
            // The failure flag and m_bLeaderboardFound are ignored, so a failed find still
            // overwrites the current board handle.
            s_currentLeaderboard = pCallback.m_hSteamLeaderboard;
        }

        public static ArrayOfScoreEntry getScores()
        {
            return scores;
        }

        public static void reinitScores()
        {
            scores = null;
        }

        /// <summary>   Gets the leaderboards entries.  </summary>
        public static void getLeaderboardsEntries()
        {
            IsThreadIsRunning = true;
            // Before we use any Steam Callresult, we need to update stats.
            SteamUserStats.RequestCurrentStats();

            // Find Leaderboards
            SteamAPICall_t handle = SteamUserStats.FindLeaderboard(getleaderboard_leaderboardName);
            // This first find is immediately superseded: InitLeaderboardsAndWAit issues a second
            // find, and that second result sets s_currentLeaderboard.
            m_callResultFindLeaderboard.Set(handle, OnLeaderboardFindResult);

            // Initialize the leaderboard
            InitLeaderboardsAndWAit(getleaderboard_leaderboardName);

            // Cleared before the download so callers can poll getScores for null until
            // OnLeaderboardScoresDownloaded fills it.
            scores = null;
            ELeaderboardDataRequest currentRequestKind = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal;
            if (getleaderboard_requestKind == GLOBAL_SCORE)
            {
                currentRequestKind = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal;
            }
            else if (getleaderboard_requestKind == USER_SCORE)
            {

                currentRequestKind = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser;
            }
            else if (getleaderboard_requestKind == FRIENDS_SCORE)
            {
                currentRequestKind = ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends;
            }
            // IsThreadIsRunning is reset once the request is sent, not when the entries arrive.
            SteamAPICall_t handle2 = SteamUserStats.DownloadLeaderboardEntries(s_currentLeaderboard, currentRequestKind, getleaderboard_start, getleaderboard_end);
            m_findEntriesResult.Set(handle2, OnLeaderboardScoresDownloaded);
            IsThreadIsRunning = false;
        }

        public static void getLeaderboardsEntries(string s_leaderboardName, int start, int end)
        {
            // A running post or fetch is waited for so that only one worker uses the shared
            // statics at a time.
            if (score_Thread != null)
            {
                if (score_Thread.IsAlive)
                {
                    score_Thread.Join();
                    IsThreadIsRunning = false;
                }
            }

            getleaderboard_leaderboardName = s_leaderboardName;
            getleaderboard_start = start;
            getleaderboard_end = end;

            score_Thread = new Thread(new ThreadStart(getLeaderboardsEntries));
            score_Thread.Start();
        }

        /// <summary>
        /// Same as the overload above, but also sets the request kind. It does not adjust the
        /// start/end range to match that kind.
        /// </summary>
        public static void getLeaderboardsEntries(string s_leaderboardName, int start, int end, int requestKind)
        {
            getleaderboard_requestKind = requestKind;
            if (score_Thread != null)
            {
                if (score_Thread.IsAlive)
                {
                    score_Thread.Join();
                    IsThreadIsRunning = false;
                }
            }

            getleaderboard_leaderboardName = s_leaderboardName;
            getleaderboard_start = start;
            getleaderboard_end = end;

            score_Thread = new Thread(new ThreadStart(getLeaderboardsEntries));
            score_Thread.Start();
        }

        public static String getleaderboard_leaderboardName;

        /// <summary>   Callback for called when [leaderboard scores downloaded].  </summary>
        /// <param name="pCallback">    The callback.   </param>
        /// <param name="bIOFailure">   true if i o failure.    </param>
        private static void OnLeaderboardScoresDownloaded(LeaderboardScoresDownloaded_t pCallback, bool bIOFailure)
        {
            SteamLeaderboardEntries_t scoreEntriesInfos = pCallback.m_hSteamLeaderboardEntries;


            // Fixed to 8 slots. Entry i goes in slot i; entries that fail the checks leave their
            // slot empty, and later entries keep their own index.
            scores = new ArrayOfScoreEntry(8);
            for (int i = 0; i < pCallback.m_cEntryCount; i++)
            {

                LeaderboardEntry_t leaderboardEntry;
                // No extra details are requested. Only entries with zero details pass the length
                // check below.
                int[] scoreDetails = new int[0];
                SteamUserStats.GetDownloadedLeaderboardEntry(scoreEntriesInfos, i, out leaderboardEntry, scoreDetails, 0);

                if (leaderboardEntry.m_cDetails == scoreDetails.Length)
                {
                    if (leaderboardEntry.m_steamIDUser.IsValid())
                    {


                        string scorerName = RemoveSpecialCharacters(SteamFriends.GetFriendPersonaName(leaderboardEntry.m_steamIDUser));
                        scores.set(i, scorerName, leaderboardEntry.m_nScore.ToString(), leaderboardEntry.m_nGlobalRank.ToString());
                        

                        // The first downloaded entry becomes the score-to-beat text. It is the top
                        // rank for the global kind, but for the other kinds it is just the first
                        // row returned.
                        if (i == 0)
                        {
                            GameManager.SCORE_TO_BEAT = scorerName + "  :  " + leaderboardEntry.m_nScore.ToString();
                        }


                    }
                }
            }

        }

        /// <summary>   Callback for called when [number of current players].   </summary>
        /// <param name="pCallback">    The callback.   </param>
        /// <param name="bIOFailure">   true if i o failure.    </param>
        static void OnNumberOfCurrentPlayers(NumberOfCurrentPlayers_t pCallback, bool bIOFailure)
        {
            System.Console.WriteLine("[" + NumberOfCurrentPlayers_t.k_iCallback + " - NumberOfCurrentPlayers] - " + pCallback.m_bSuccess + " -- " + pCallback.m_cPlayers);
        }

        /// <summary>   Callback for called when [find leaderboard].   </summary>
        /// <param name="pCallback">    The callback.   </param>
        /// <param name="bIOFailure">   true if i o failure.    </param>
        static void OnFindLeaderboard(LeaderboardFindResult_t pCallback, bool bIOFailure)
        {
            System.Console.WriteLine("[" + LeaderboardFindResult_t.k_iCallback + " - LeaderboardFindResult] - " + pCallback.m_bLeaderboardFound + " -- " + pCallback.m_hSteamLeaderboard);
        }

        /// <summary>   Callback for called when [persona state change].    </summary>
        /// <param name="pCallback">    The callback.   </param>
        static void OnPersonaStateChange(PersonaStateChange_t pCallback)
        {
            System.Console.WriteLine("[" + PersonaStateChange_t.k_iCallback + " - PersonaStateChange] - " + pCallback.m_ulSteamID + " -- " + pCallback.m_nChangeFlags);
        }

        /// <summary>   Called when [leaderboard upload result].    </summary>
        /// <param name="pCallback"></param>
        /// <param name="failure"></param>
        private static void OnLeaderboardUploadResult(LeaderboardScoreUploaded_t pCallback, bool failure)
        {
            System.Console.WriteLine("STEAM LEADERBOARDS: failure - " + failure.ToString() + " Completed - " + pCallback.m_bSuccess + " NewScore: " + pCallback.m_nGlobalRankNew + " Score " + pCallback.m_nScore + " HasChanged - " + pCallback.m_bScoreChanged);
        }

        // <summary>   Initializes the key timer.  </summary>
        public static void InitTimer()
        {
            // Due time 0 and period 2000 ms: the first tick runs immediately, then one runs every
            // 2 s on a thread-pool thread.
            timer1 = new System.Threading.Timer(new TimerCallback(timer1_Tick), null, 0, 2000);

        }

        // <summary>   Timer 1 tick.    </summary>
        // <param name="state">    State.# </param>
        private static void timer1_Tick(Object state)
        {
            SteamAPI.RunCallbacks();
        }

        // <summary>   Waits and run call backs.    </summary>
        public static void waitAndRunCallBacks()
        {
            System.Threading.Thread.Sleep(2000);
            SteamAPI.RunCallbacks();
        }

        private static System.Threading.Timer timer1;


        /// <summary>   Run call backs.    </summary>
        public static void RunCallBacks()
        {
            SteamAPI.RunCallbacks();
        }
    }
}
