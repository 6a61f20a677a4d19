// Stand-in for the Steamworks.NET library (namespace Steamworks) and, behind it, the Steam client
// and its servers; not the real library. It has only the members the game calls. Leaderboards,
// users and achievements are kept in memory for the life of the process.
//
// By default the client is not running: SteamAPI.Init() answers false, and every call that asks
// Steam for something (SteamFriends, SteamApps, SteamUtils, SteamUserStats) throws
// InvalidOperationException, as on an uninitialised API. Packsize/DllCheck, creating CallResult
// and Callback objects, CallResult.Set and SteamAPI.RunCallbacks (which then does nothing) do not
// throw. Only a test's own call to SteamClientStandIn.SignIn starts the client; Init() must then
// still be called and answer true before the other calls work.
//
// Asynchronous calls are answered at once, from the data as it is when they are made, but the
// results are only handed out by SteamAPI.RunCallbacks(): a call's result goes to the CallResult
// that Set holds its handle, and only if that CallResult is of the result's type (each result type
// has its own k_iCallback); otherwise it is dropped. Broadcast results (UserStatsReceived_t after
// RequestCurrentStats) go to every Callback of their type. Exceptions thrown by handlers are
// written to the console, not passed on.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public enum ELeaderboardUploadScoreMethod
    {
        /// <summary>A lower (or equal) score does not replace the user's stored one.</summary>
        k_ELeaderboardUploadScoreMethodKeepBest = 1
    }

    public enum ELeaderboardDataRequest
    {
        /// <summary>Range start and end are global ranks, 1-based, both included.</summary>
        k_ELeaderboardDataRequestGlobal = 0,
        /// <summary>Range start and end are offsets from the user's rank; no entry, no rows.</summary>
        k_ELeaderboardDataRequestGlobalAroundUser = 1,
        /// <summary>The user and his friends; the range is ignored.</summary>
        k_ELeaderboardDataRequestFriends = 2
    }

    public struct SteamLeaderboard_t
    {
        internal ulong m_SteamLeaderboard;

        public override string ToString()
        {
            return m_SteamLeaderboard.ToString();
        }
    }

    public struct SteamLeaderboardEntries_t
    {
        internal ulong m_SteamLeaderboardEntries;
    }

    public struct SteamAPICall_t
    {
        internal ulong m_SteamAPICall;
    }

    public struct AppId_t
    {
        public uint m_AppId;
    }

    public struct CSteamID
    {
        internal ulong m_SteamID;

        public bool IsValid()
        {
            return m_SteamID != 0;
        }

        public override string ToString()
        {
            return m_SteamID.ToString();
        }
    }

    public struct LeaderboardEntry_t
    {
        public CSteamID m_steamIDUser;
        public int m_nGlobalRank;
        public int m_nScore;
        /// <summary>How many details the entry holds (not how many were copied).</summary>
        public int m_cDetails;
    }

    public struct LeaderboardFindResult_t
    {
        public const int k_iCallback = 1104;
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public byte m_bLeaderboardFound;
    }

    public struct LeaderboardScoresDownloaded_t
    {
        public const int k_iCallback = 1105;
        public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
        public int m_cEntryCount;
    }

    public struct LeaderboardScoreUploaded_t
    {
        public const int k_iCallback = 1106;
        public byte m_bSuccess;
        public int m_nScore;
        public byte m_bScoreChanged;
        public int m_nGlobalRankNew;
    }

    /// <summary>Never produced by this stand-in.</summary>
    public struct NumberOfCurrentPlayers_t
    {
        public const int k_iCallback = 1107;
        public byte m_bSuccess;
        public int m_cPlayers;
    }

    /// <summary>Never produced by this stand-in.</summary>
    public struct PersonaStateChange_t
    {
        public const int k_iCallback = 304;
        public ulong m_ulSteamID;
        public int m_nChangeFlags;
    }

    public struct UserStatsReceived_t
    {
        public const int k_iCallback = 1101;
        public ulong m_nGameID;
        /// <summary>1 means OK.</summary>
        public int m_eResult;
        public CSteamID m_steamIDUser;
    }

    /// <summary>
    /// Receives the result of one asynchronous call at a time.
    /// </summary>
    public sealed class CallResult<T> : SteamClientStandIn.IPendingReceiver
    {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        private APIDispatchDelegate m_Func;
        private SteamAPICall_t m_hAPICall;

        public static CallResult<T> Create(APIDispatchDelegate func)
        {
            CallResult<T> callResult = new CallResult<T>();
            callResult.m_Func = func;
            return callResult;
        }

        /// <summary>
        /// Waits for hAPICall instead of any call it was waiting for (whose result is then
        /// dropped). A null func keeps the current handler.
        /// </summary>
        public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func)
        {
            lock (SteamClientStandIn.s_lock)
            {
                if (func != null)
                    m_Func = func;
                if (m_hAPICall.m_SteamAPICall != 0)
                    SteamClientStandIn.Unregister(m_hAPICall.m_SteamAPICall, this);
                m_hAPICall = hAPICall;
                if (hAPICall.m_SteamAPICall != 0)
                    SteamClientStandIn.s_registered[hAPICall.m_SteamAPICall] = this;
            }
        }

        /// <summary>True while the call that Set holds has not handed on its result.</summary>
        public bool IsActive()
        {
            lock (SteamClientStandIn.s_lock)
                return m_hAPICall.m_SteamAPICall != 0;
        }

        Action SteamClientStandIn.IPendingReceiver.Take(ulong call, object result)
        {
            m_hAPICall = new SteamAPICall_t();
            APIDispatchDelegate func = m_Func;
            if (func == null || !(result is T))
                return null;
            T param = (T)result;
            return delegate { func(param, false); };
        }
    }

    /// <summary>
    /// Receives every broadcast result of type T from its creation on.
    /// </summary>
    public sealed class Callback<T> : SteamClientStandIn.IPendingReceiver
    {
        public delegate void DispatchDelegate(T param);

        private DispatchDelegate m_Func;

        private Callback()
        {
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            Callback<T> callback = new Callback<T>();
            callback.m_Func = func;
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.s_callbacks.Add(callback);
            }
            return callback;
        }

        Action SteamClientStandIn.IPendingReceiver.Take(ulong call, object result)
        {
            DispatchDelegate func = m_Func;
            if (func == null || !(result is T))
                return null;
            T param = (T)result;
            return delegate { func(param); };
        }
    }

    public static class SteamAPI
    {
        /// <summary>True only while the client runs (after SteamClientStandIn.SignIn).</summary>
        public static bool Init()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.s_initialised = SteamClientStandIn.s_running;
                return SteamClientStandIn.s_initialised;
            }
        }

        public static void RunCallbacks()
        {
            SteamClientStandIn.RunCallbacks();
        }
    }

    public static class Packsize
    {
        public static bool Test()
        {
            return true;
        }
    }

    public static class DllCheck
    {
        public static bool Test()
        {
            return true;
        }
    }

    public static class SteamFriends
    {
        public static string GetPersonaName()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                return SteamClientStandIn.s_me.Name;
            }
        }

        /// <summary>"[unknown]" for a user the servers do not know.</summary>
        public static string GetFriendPersonaName(CSteamID steamIDFriend)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                foreach (SteamClientStandIn.User user in SteamClientStandIn.s_users.Values)
                {
                    if (user.Id == steamIDFriend.m_SteamID)
                        return user.Name;
                }
                return "[unknown]";
            }
        }
    }

    public static class SteamApps
    {
        public static string GetCurrentGameLanguage()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                return "english";
            }
        }
    }

    public static class SteamUtils
    {
        public static AppId_t GetAppID()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                AppId_t appId = new AppId_t();
                appId.m_AppId = SteamClientStandIn.AppId;
                return appId;
            }
        }
    }

    public static class SteamUserStats
    {
        /// <summary>Unlocks the achievement for the user locally; StoreStats sends it.</summary>
        public static bool SetAchievement(string pchName)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                SteamClientStandIn.s_me.SetAchievements.Add(pchName);
                return true;
            }
        }

        public static bool StoreStats()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                SteamClientStandIn.s_me.StoredAchievements.UnionWith(SteamClientStandIn.s_me.SetAchievements);
                return true;
            }
        }

        /// <summary>Answers with a UserStatsReceived_t broadcast.</summary>
        public static bool RequestCurrentStats()
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                UserStatsReceived_t result = new UserStatsReceived_t();
                result.m_nGameID = SteamClientStandIn.AppId;
                result.m_eResult = 1;
                result.m_steamIDUser.m_SteamID = SteamClientStandIn.s_me.Id;
                SteamClientStandIn.s_pending.Add(new KeyValuePair<ulong, object>(0, result));
                return true;
            }
        }

        /// <summary>Every non-empty name is a leaderboard of the game.</summary>
        public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                LeaderboardFindResult_t result = new LeaderboardFindResult_t();
                if (!string.IsNullOrEmpty(pchLeaderboardName))
                {
                    result.m_hSteamLeaderboard.m_SteamLeaderboard = SteamClientStandIn.GetBoard(pchLeaderboardName).Handle;
                    result.m_bLeaderboardFound = 1;
                }
                return SteamClientStandIn.Answer(result);
            }
        }

        /// <summary>
        /// KeepBest: the score is stored only if the user has none on that board or it is higher
        /// than the stored one. An unknown board answers m_bSuccess 0.
        /// </summary>
        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                LeaderboardScoreUploaded_t result = new LeaderboardScoreUploaded_t();
                result.m_nScore = nScore;
                SteamClientStandIn.Board board = SteamClientStandIn.FindBoard(hSteamLeaderboard.m_SteamLeaderboard);
                if (board != null)
                {
                    SteamClientStandIn.Entry entry = board.Find(SteamClientStandIn.s_me);
                    if (entry == null || nScore > entry.Score)
                    {
                        int[] details = new int[pScoreDetails == null ? 0 : Math.Min(cScoreDetailsCount, pScoreDetails.Length)];
                        if (details.Length > 0)
                            Array.Copy(pScoreDetails, details, details.Length);
                        board.Put(SteamClientStandIn.s_me, nScore, details);
                        result.m_bScoreChanged = 1;
                    }
                    result.m_bSuccess = 1;
                    result.m_nGlobalRankNew = board.RankOf(SteamClientStandIn.s_me);
                }
                return SteamClientStandIn.Answer(result);
            }
        }

        /// <summary>
        /// Global: ranks nRangeStart..nRangeEnd. GlobalAroundUser: the user's rank plus
        /// nRangeStart..nRangeEnd, moved to stay inside the board while keeping its length.
        /// Friends: the user and the users marked as friends. Rows are in rank order and carry
        /// their global ranks.
        /// </summary>
        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                // The 1-based global rank of each row.
                List<int> rows = new List<int>();
                SteamClientStandIn.Board board = SteamClientStandIn.FindBoard(hSteamLeaderboard.m_SteamLeaderboard);
                if (board != null)
                {
                    List<SteamClientStandIn.Entry> ranked = board.Entries;
                    int first = 0;
                    int last = -1;
                    if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal)
                    {
                        first = Math.Max(nRangeStart, 1);
                        last = Math.Min(nRangeEnd, ranked.Count);
                    }
                    else if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser)
                    {
                        int rank = board.RankOf(SteamClientStandIn.s_me);
                        if (rank > 0 && nRangeEnd >= nRangeStart)
                        {
                            first = rank + nRangeStart;
                            last = rank + nRangeEnd;
                            if (first < 1)
                            {
                                last += 1 - first;
                                first = 1;
                            }
                            if (last > ranked.Count)
                            {
                                first = Math.Max(1, first - (last - ranked.Count));
                                last = ranked.Count;
                            }
                        }
                    }
                    for (int rank = first; rank <= last; rank++)
                        rows.Add(rank);

                    if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends)
                    {
                        for (int i = 0; i < ranked.Count; i++)
                        {
                            if (ranked[i].User == SteamClientStandIn.s_me || ranked[i].User.IsFriend)
                                rows.Add(i + 1);
                        }
                    }
                }

                SteamClientStandIn.Download download = new SteamClientStandIn.Download();
                foreach (int rank in rows)
                {
                    SteamClientStandIn.Entry row = board.Entries[rank - 1];
                    LeaderboardEntry_t entry = new LeaderboardEntry_t();
                    entry.m_steamIDUser.m_SteamID = row.User.Id;
                    entry.m_nGlobalRank = rank;
                    entry.m_nScore = row.Score;
                    entry.m_cDetails = row.Details.Length;
                    download.Entries.Add(entry);
                    download.Details.Add(row.Details);
                }
                ulong handle = ++SteamClientStandIn.s_lastHandle;
                SteamClientStandIn.s_downloads[handle] = download;

                LeaderboardScoresDownloaded_t result = new LeaderboardScoresDownloaded_t();
                result.m_hSteamLeaderboardEntries.m_SteamLeaderboardEntries = handle;
                result.m_cEntryCount = download.Entries.Count;
                return SteamClientStandIn.Answer(result);
            }
        }

        /// <summary>
        /// Copies up to cDetailsMax of the entry's details into pDetails. False for an unknown
        /// download or index.
        /// </summary>
        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
        {
            lock (SteamClientStandIn.s_lock)
            {
                SteamClientStandIn.RequireInitialised();
                SteamClientStandIn.Download download;
                if (!SteamClientStandIn.s_downloads.TryGetValue(hSteamLeaderboardEntries.m_SteamLeaderboardEntries, out download) || index < 0 || index >= download.Entries.Count)
                {
                    pLeaderboardEntry = new LeaderboardEntry_t();
                    return false;
                }
                pLeaderboardEntry = download.Entries[index];
                int[] details = download.Details[index];
                if (pDetails != null)
                    Array.Copy(details, pDetails, Math.Min(Math.Min(cDetailsMax, pDetails.Length), details.Length));
                return true;
            }
        }
    }

    /// <summary>
    /// The Steam client and servers behind this stand-in. The public members are for tests only;
    /// nothing in the game calls them. Users are known by persona name.
    /// </summary>
    public static class SteamClientStandIn
    {
        /// <summary>
        /// Starts the client with that user signed in (a new user if the name is new). SteamAPI.Init
        /// answers true from then on.
        /// </summary>
        public static void SignIn(string personaName)
        {
            lock (s_lock)
            {
                s_me = GetUser(personaName);
                s_running = true;
            }
        }

        /// <summary>
        /// Stops the client: Init answers false and the API is uninitialised again; results not
        /// yet handed out are dropped. Leaderboards, users and achievements stay.
        /// </summary>
        public static void SignOut()
        {
            lock (s_lock)
            {
                s_running = false;
                s_initialised = false;
                s_pending.Clear();
                s_registered.Clear();
            }
        }

        /// <summary>
        /// Back to the state at process start: signed out, no leaderboards, users, achievements
        /// or registered callbacks.
        /// </summary>
        public static void Reset()
        {
            lock (s_lock)
            {
                SignOut();
                s_me = null;
                s_users.Clear();
                s_boards.Clear();
                s_downloads.Clear();
                s_callbacks.Clear();
            }
        }

        /// <summary>
        /// Stores another user's score on a leaderboard as is (no KeepBest), and whether that
        /// user is a friend of the signed-in user (the last call for a user decides).
        /// </summary>
        public static void SetEntry(string leaderboardName, string personaName, int score, bool isFriend)
        {
            lock (s_lock)
            {
                User user = GetUser(personaName);
                user.IsFriend = isFriend;
                GetBoard(leaderboardName).Put(user, score, new int[0]);
            }
        }

        /// <summary>The user's stored score on a leaderboard, or null if there is none.</summary>
        public static int? GetScore(string leaderboardName, string personaName)
        {
            lock (s_lock)
            {
                Board board;
                User user;
                if (!s_boards.TryGetValue(leaderboardName, out board) || !s_users.TryGetValue(personaName, out user))
                    return null;
                Entry entry = board.Find(user);
                if (entry == null)
                    return null;
                return entry.Score;
            }
        }

        /// <summary>Whether the last signed-in user has the achievement stored (set, then StoreStats).</summary>
        public static bool IsAchievementStored(string apiName)
        {
            lock (s_lock)
            {
                return s_me != null && s_me.StoredAchievements.Contains(apiName);
            }
        }

        // ---- state (internal) ----

        internal interface IPendingReceiver
        {
            /// <summary>Under s_lock: the handler call for result, or null if it is not taken.</summary>
            Action Take(ulong call, object result);
        }

        internal sealed class User
        {
            public ulong Id;
            public string Name;
            public bool IsFriend;
            public HashSet<string> SetAchievements = new HashSet<string>();
            public HashSet<string> StoredAchievements = new HashSet<string>();
        }

        internal sealed class Entry
        {
            public User User;
            public int Score;
            public int[] Details;
            public long Stamp;
        }

        internal sealed class Board
        {
            public ulong Handle;
            /// <summary>In rank order: higher score first, then the earlier one.</summary>
            public List<Entry> Entries = new List<Entry>();

            public Entry Find(User user)
            {
                foreach (Entry entry in Entries)
                {
                    if (entry.User == user)
                        return entry;
                }
                return null;
            }

            /// <summary>1-based rank, 0 if the user has no entry.</summary>
            public int RankOf(User user)
            {
                for (int i = 0; i < Entries.Count; i++)
                {
                    if (Entries[i].User == user)
                        return i + 1;
                }
                return 0;
            }

            public void Put(User user, int score, int[] details)
            {
                Entry entry = Find(user);
                if (entry == null)
                {
                    entry = new Entry();
                    entry.User = user;
                    Entries.Add(entry);
                }
                entry.Score = score;
                entry.Details = details;
                entry.Stamp = ++s_lastStamp;
                Entries.Sort(delegate(Entry a, Entry b)
                {
                    if (a.Score != b.Score)
                        return b.Score.CompareTo(a.Score);
                    return a.Stamp.CompareTo(b.Stamp);
                });
            }
        }

        internal sealed class Download
        {
            public List<LeaderboardEntry_t> Entries = new List<LeaderboardEntry_t>();
            public List<int[]> Details = new List<int[]>();
        }

        /// <summary>The Steamworks example app id.</summary>
        internal const uint AppId = 480;

        internal static readonly object s_lock = new object();
        internal static bool s_running;
        internal static bool s_initialised;
        internal static User s_me;
        internal static Dictionary<string, User> s_users = new Dictionary<string, User>();
        internal static Dictionary<string, Board> s_boards = new Dictionary<string, Board>();
        internal static Dictionary<ulong, Download> s_downloads = new Dictionary<ulong, Download>();
        /// <summary>Results not yet handed out, in the order of their calls; call 0 is a broadcast.</summary>
        internal static List<KeyValuePair<ulong, object>> s_pending = new List<KeyValuePair<ulong, object>>();
        /// <summary>The CallResult waiting for each call.</summary>
        internal static Dictionary<ulong, IPendingReceiver> s_registered = new Dictionary<ulong, IPendingReceiver>();
        internal static List<IPendingReceiver> s_callbacks = new List<IPendingReceiver>();
        /// <summary>Shared by calls, leaderboards and downloads, so no handle is ever reused.</summary>
        internal static ulong s_lastHandle;
        internal static long s_lastStamp;
        private static ulong s_lastAccount;

        internal static void RequireInitialised()
        {
            if (!s_initialised)
                throw new InvalidOperationException("Steam API is not initialised");
        }

        internal static User GetUser(string personaName)
        {
            User user;
            if (!s_users.TryGetValue(personaName, out user))
            {
                user = new User();
                // Individual accounts in the public universe.
                user.Id = 76561197960265728UL + ++s_lastAccount;
                user.Name = personaName;
                s_users[personaName] = user;
            }
            return user;
        }

        internal static Board GetBoard(string name)
        {
            Board board;
            if (!s_boards.TryGetValue(name, out board))
            {
                board = new Board();
                board.Handle = ++s_lastHandle;
                s_boards[name] = board;
            }
            return board;
        }

        internal static Board FindBoard(ulong handle)
        {
            foreach (Board board in s_boards.Values)
            {
                if (board.Handle == handle)
                    return board;
            }
            return null;
        }

        /// <summary>Under s_lock: a new call, already answered with result.</summary>
        internal static SteamAPICall_t Answer(object result)
        {
            SteamAPICall_t call = new SteamAPICall_t();
            call.m_SteamAPICall = ++s_lastHandle;
            s_pending.Add(new KeyValuePair<ulong, object>(call.m_SteamAPICall, result));
            return call;
        }

        /// <summary>Under s_lock: receiver no longer waits for call, whose result is dropped.</summary>
        internal static void Unregister(ulong call, IPendingReceiver receiver)
        {
            IPendingReceiver registered;
            if (s_registered.TryGetValue(call, out registered) && registered == receiver)
            {
                s_registered.Remove(call);
                s_pending.RemoveAll(delegate(KeyValuePair<ulong, object> pending) { return pending.Key == call; });
            }
        }

        /// <summary>
        /// Hands out, in call order, the broadcasts and the call results whose CallResult is set;
        /// a call result nobody waits for yet stays for a later run. Handlers run outside the lock.
        /// </summary>
        internal static void RunCallbacks()
        {
            List<Action> handlers = new List<Action>();
            lock (s_lock)
            {
                if (!s_initialised)
                    return;
                List<KeyValuePair<ulong, object>> kept = new List<KeyValuePair<ulong, object>>();
                foreach (KeyValuePair<ulong, object> pending in s_pending)
                {
                    if (pending.Key == 0)
                    {
                        foreach (IPendingReceiver callback in s_callbacks)
                        {
                            Action handler = callback.Take(0, pending.Value);
                            if (handler != null)
                                handlers.Add(handler);
                        }
                    }
                    else
                    {
                        IPendingReceiver callResult;
                        if (s_registered.TryGetValue(pending.Key, out callResult))
                        {
                            s_registered.Remove(pending.Key);
                            Action handler = callResult.Take(pending.Key, pending.Value);
                            if (handler != null)
                                handlers.Add(handler);
                        }
                        else
                        {
                            kept.Add(pending);
                        }
                    }
                }
                s_pending = kept;
            }

            foreach (Action handler in handlers)
            {
                try
                {
                    handler();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }
    }
}
