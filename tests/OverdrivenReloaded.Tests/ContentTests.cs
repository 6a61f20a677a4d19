/*
 * Loads every asset named in the shared asset list through a ContentManager built on the running
 * game's services, picking the load type from each row's first column. Each asset must load,
 * except the two add-on probes Content1 and Content2, which must throw ContentLoadException.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    [Collection("game")]
    public class ContentTests
    {
        readonly GameHarness h;

        public ContentTests(GameHarness h)
        {
            this.h = h;
        }

        /// <summary>The asset list beside the checkout (../shared/assets.tsv).</summary>
        static string[][] AssetList()
        {
            DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test binaries until a folder holds shared/assets.tsv; with none
            // above, Parent ends as null and the next check throws.
            while (!File.Exists(Path.Combine(folder.FullName, "shared", "assets.tsv")))
            {
                folder = folder.Parent;
            }
            // Blank lines are dropped; each row splits on tabs into kind, then asset name.
            return File.ReadAllLines(Path.Combine(folder.FullName, "shared", "assets.tsv"))
                .Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
        }

        [Fact]
        public void EveryListedAssetLoadsWithItsKindButTheAddOnProbes()
        {
            // Disposing the manager at the end unloads everything it loaded.
            using (ContentManager content = new ContentManager(h.Game.Services, "Content"))
            {
                foreach (string[] asset in AssetList())
                {
                    Func<object> load;
                    switch (asset[0])
                    {
                        case "Texture2D": load = () => content.Load<Texture2D>(asset[1]); break;
                        case "SoundEffect": load = () => content.Load<SoundEffect>(asset[1]); break;
                        case "Song": load = () => content.Load<Song>(asset[1]); break;
                        case "SpriteFont": load = () => content.Load<SpriteFont>(asset[1]); break;
                        // Any kind not named above, including a misspelt one, is loaded as an
                        // Effect.
                        default: load = () => content.Load<Effect>(asset[1]); break;
                    }
                    if (asset[1] == "Content1" || asset[1] == "Content2")
                    {
                        Assert.Throws<ContentLoadException>(() => load());
                    }
                    else
                    {
                        Assert.NotNull(load());
                    }
                }
            }
        }
    }
}
