using System;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// A fixed number of leaderboard rows. Every slot holds an entry from the start, with empty
    /// name, score and rank, so a row that was never set can still be read and drawn.
    /// </summary>
    public class ArrayOfScoreEntry
    {

        private ScoreEntry[] entries;

        public ArrayOfScoreEntry(int size)
        {
            entries = new ScoreEntry[size];
            for (int i = 0; i < size; i++)
            {
                entries[i] = new ScoreEntry("", "", "");
            }
        }

        public ScoreEntry get(int i)
        {
            return entries[i];
        }

        public void set(int i, string name, string score, string rank)
        {
            entries[i] = new ScoreEntry(name, score, rank);
        }

    }
}
