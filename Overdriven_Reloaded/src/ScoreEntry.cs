/*
 * Holds one high-score row as three strings: player name, score and rank, with a get/set pair for
 * each. The parameterless constructor leaves all three null, so callers fill them afterwards. The
 * three-argument constructor takes them in the order name, score, rank. Score and rank are stored
 * as text, so comparing them compares strings, not numbers.
 */
using System;

namespace Overdriven_Reloaded
{
    public class ScoreEntry
    {

        private string playerName;
        private string playerScore;
        private string playerRank;

        public ScoreEntry()
        {
        }

        public String getPlayerName()
        {
            return playerName;
        }

        public void setPlayerName(string playerName)
        {
            this.playerName = playerName;
        }

        public string getPlayerScore()
        {
            return playerScore;
        }

        public void setPlayerScore(string playerScore)
        {
            this.playerScore = playerScore;
        }

        public string getPlayerRank()
        {
            return playerRank;
        }

        public void setPlayerRank(string playerRank)
        {
            this.playerRank = playerRank;
        }

        public ScoreEntry(string playerName, string playerScore, string playerRank)
        {
            this.playerName = playerName;
            this.playerScore = playerScore;
            this.playerRank = playerRank;
        }

    }
}
