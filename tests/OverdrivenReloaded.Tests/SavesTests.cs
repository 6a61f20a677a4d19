/*
 * Marks one entry in each of four progress arrays and saves through the game's own
 * SavesAndAchievements. A new instance then loads the file, and the test checks that every array
 * comes back equal, element by element.
 */
using System.IO;
using System.Reflection;
using Overdriven_Reloaded;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    [Collection("game")]
    public class SavesTests
    {
        readonly GameHarness h;

        public SavesTests(GameHarness h)
        {
            this.h = h;
        }

        T GameField<T>(string name)
        {
            return (T)typeof(Overdriven).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Game);
        }

        [Fact]
        public void ProgressSavedByTheGameIsReadBackByANewInstance()
        {
            SavesAndAchievements saves = GameField<SavesAndAchievements>("savesAndAchievements");
            GameState gameState = GameField<GameState>("gameState");
            saves.StageIsUnlocked[4] = true;
            saves.Challenges[3] = true;
            saves.WorldCows[2] = true;
            saves.PuzzleMap[20] = true;
            // The four entries set above become part of the written save.
            saves.SaveGameState(h.GM, gameState);

            string file = Path.Combine(GameHarness.DataFolder, "Overdriven_Reloaded", "Overdriven_Reloaded_Saves.sav");
            // The saved text must not contain a literal "True", whatever form the booleans take on
            // disk.
            Assert.DoesNotContain("True", File.ReadAllText(file));

            // A new instance starts without the flags set above, so it can only match by reading
            // the file.
            SavesAndAchievements loaded = new SavesAndAchievements();
            loaded.LoadGameState(h.GM, gameState, GameField<SoundManager>("soundManager"));
            Assert.Equal(saves.StageIsUnlocked, loaded.StageIsUnlocked);
            Assert.Equal(saves.Challenges, loaded.Challenges);
            Assert.Equal(saves.WorldCows, loaded.WorldCows);
            Assert.Equal(saves.PuzzleMap, loaded.PuzzleMap);
            Assert.True(loaded.StageIsUnlocked[4]);
        }
    }
}
