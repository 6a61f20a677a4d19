/*
 * Turns a level script's numeric codes into world events. generateSlot reads one code for one
 * horizontal slot and either spawns a pooled enemy or occluder at SlotPlace[slot] or runs a
 * scripted event: a phase speed change, a boss or mini-boss, a background or effect toggle, a
 * music change or a screen effect. GenerateWorldLine feeds fourteen codes to slots 1 to 14, then
 * settles timed and ToTiles elements in the lower half of the screen. Spawns and mass changes all
 * work on the shared occludersAndEnemies pool through its flags. ScreenShake and
 * ScreenChromaticDilatation advance one step per call, and only while an Activate method has armed
 * them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Steamworks;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Marks a slot as used only when the pooled element placed there is an occluder; an enemy
        /// leaves the slot free. It reads IsOccluder as it stands at call time, so it must run
        /// after the element has been generated and typed.
        /// </summary>
        public void UseSlot(int x, int Slot)
        {
            if (occludersAndEnemies[x].IsOccluder == true)
            {
                UsedSlot[Slot] = true;
            }
            else
            {
                UsedSlot[Slot] = false;
            }
        }

        /// <summary>
        /// Decodes one script code for one slot. 0 spawns nothing. Codes of 100000 or more spawn a
        /// key plus an enemy. Codes 10001 and above (but under 100000) run scripted events. Codes
        /// 1000 to 10000 spawn enemy 76 plus a second enemy. Smaller codes spawn the enemy whose
        /// texture index equals the code, with 178 and 291 as special cases. The branches are
        /// checked in that order.
        /// </summary>
        public void generateSlot(int slotIndex, int TextureNumber)
        {
            // The slot is cleared first, so a code that spawns nothing, or a spawn that finds no
            // free pool entry, leaves it unused.
            UsedSlot[slotIndex] = false;


            if (TextureNumber != 0)
            {

                if (TextureNumber >= 100000)
                {
                    // Integer division splits the code into the key number and the enemy index.
                    // For example, 300045 gives key 3 and enemy texture 45 (300045 - 3 * 100000).
                    currentKeyNumber = TextureNumber / 100000;
                    GenerateWorldKey(currentKeyNumber, slotIndex);
                    // The key is shown even when this texture entry is null; only the enemy spawn
                    // depends on the texture existing.
                    if (EnemiesTextures[TextureNumber - (currentKeyNumber * 100000)] != null)
                    {
                        // Takes the first inactive pool entry and stops there, so one enemy is
                        // spawned at most. If every entry up to MaxElementsLooper is active,
                        // nothing spawns.
                        for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                        {
                            if (occludersAndEnemies[i].IsActive == false)
                            {
                                // Each spawn follows the same sequence: place and texture the
                                // entry, pick its target player, set its type from the texture
                                // index, record slot use, then tag it with the current EnemyTimer
                                // and its slot index.
                                occludersAndEnemies[i].Generate(SlotPlace[slotIndex], EnemiesTextures[TextureNumber - (currentKeyNumber * 100000)], gpeButton);
                                ChoseAPlayer(i);
                                ChoseEnemyType(i, TextureNumber - (currentKeyNumber * 100000));
                                UseSlot(i, slotIndex);
                                occludersAndEnemies[i].EnemyTimerID = EnemyTimer;
                                occludersAndEnemies[i].SlotId = slotIndex;
                                break;
                            }
                        }
                    }
                }

                // Codes of 100000 or more also pass this test, but no case matches them and the
                // else branch below is skipped, so they never spawn a second time.
                if (TextureNumber > 10000)
                {

                    // Each case runs a single scripted event; no case spawns into this slot
                    // directly.
                    switch (TextureNumber)
                    {
                        // Phases 1 to 4 set the common speed, which ChangeGamePhase pushes to
                        // every moving element.
                        case 10001:
                            ChangeGamePhase(1);
                            break;
                        case 10002:
                            ChangeGamePhase(2);
                            break;
                        case 10003:
                            ChangeGamePhase(3);
                            break;
                        case 10004:
                            ChangeGamePhase(4);
                            break;

                        case 10005:
                            GenerateMiniBosses(1);
                            break;
                        case 10006:
                            GenerateMiniBosses(2);
                            break;
                        case 10007:
                            GenerateMiniBosses(3);
                            break;
                        case 10008:
                            GenerateMiniBosses(4);
                            break;
                        case 10009:
                            GenerateMiniBosses(5);
                            break;
                        case 10010:
                            GenerateMiniBosses(6);
                            break;
                        case 10011:
                            GenerateMiniBosses(7);
                            break;
                        case 10012:
                            GenerateMiniBosses(8);
                            break;
                        case 10013:
                            GenerateMiniBosses(9);
                            break;
                        case 10014:
                            // The tenth mini-boss is selected with the GameManager.THE_WORMHOLE
                            // constant rather than a literal.
                            GenerateMiniBosses(GameManager.THE_WORMHOLE);
                            break;
                        case 10015:
                            lensFlare.Activate(true);
                            placeSunAtCenter();
                            break;
                        // These codes are matched but do nothing, just like any code above 10000
                        // that has no case.
                        case 10018:
                            break;
                        case 10021:
                            break;
                        case 10022:
                            break;
                        case 10023:
                            break;



                        // Toggles on each hit: a second 10016 in a script turns the red background
                        // back off. Cases 10017, 10057, 10019, 10020 and 10056 toggle their
                        // effects the same way.
                        case 10016:
                        {
                            if (backgroundManager.RedBackground.IsActive == true)
                            {
                                backgroundManager.RedBackground.Deactivate();
                            }
                            else
                            {
                                backgroundManager.RedBackground.Activate();
                            }
                            break;
                        }



                        case 10024:
                            ActivateScreenChromaticDilatation();
                            break;
                        case 10025:
                            ActivateLittleScreenShake();
                            break;
                        case 10026:
                            ActivateScreenShakeMuted();
                            break;
                        case 10027:
                            ActivateScreenShakeMuted();
                            break;
                        case 10028:
                            ExplodeEveryWhere();
                            break;
                        case 10029:
                            setOccludersToTiles();
                            break;
                        case 10068:
                            setAllOccludersToTiles();
                            break;
                        case 10030:
                            EnemiesGetDown();
                            break;
                        case 10066:
                            EnemiesAreDeLaFriture = true;
                            break;
                        case 10067:
                            EnemiesAreDeLaFriture = false;
                            break;

                        case 10064:
                            GenerateInsectHunter();
                            break;
                        case 10065:
                            MakeAllEnemieToFocusPlayer();
                            break;
                        case 10058:
                            AllEnemiesFireBulletYellow();
                            break;
                        case 10031:
                            // Re-enters generateSlot for slots 1 to 14 with code 175 through
                            // GenerateWorldLine. That run also performs its lower-half cleanup
                            // before this case returns.
                            GenerateWorldLine(175, 175, 175, 175, 175, 175,
                                              175, 175, 175, 175, 175, 175, 175, 175);
                            break;
                        case 10032:
                            DisapearEnemies();
                            break;
                        case 10033:
                            GenerateBoss(1);
                            break;
                        case 10034:
                            GenerateBoss(2);
                            break;
                        case 10035:
                            GenerateBoss(3);
                            break;
                        case 10036:
                            GenerateBoss(4);
                            break;
                        case 10037:
                            GenerateBoss(5);
                            break;
                        case 10038:
                            GenerateBoss(6);
                            break;
                        case 10039:
                            GenerateBoss(7);
                            break;
                        case 10040:
                            GenerateBoss(8);
                            break;
                        case 10041:
                            GenerateBoss(9);
                            break;
                        case 10042:
                            GenerateBoss(3);
                            break;
                        case 10043:
                            ActivateRain();
                            break;
                        case 10044:
                            DeactivateRain();
                            break;
                        case 10045:
                            ActivateThunder();
                            break;
                        case 10050:
                            ActivateFlash();
                            break;
                        case 10051:
                            ActivateBlackOut();
                            break;
                        case 10071:
                            {
                                backgroundManager.SpiralBackground.BlackHoleActivate(512f, -512f);
                                break;
                            }
                        case 10046:
                            {
                                movingParallaxEffects.WaterEffect.Activate();
                                break;
                            }
                        case 10047:
                            {
                                movingParallaxEffects.WaterEffect.Deactivate();
                                break;
                            }
                        case 10017:
                            {
                                if (backgroundManager.BlueBackground.IsActive == true)
                                {
                                    backgroundManager.BlueBackground.Deactivate();
                                }
                                else
                                {
                                    backgroundManager.BlueBackground.Activate();
                                }
                            }
                            break;
                        case 10057:
                            {
                                if (movingParallaxEffects.crushedFleshEffect.IsActive == true)
                                {
                                    movingParallaxEffects.crushedFleshEffect.Deactivate();
                                }
                                else
                                {
                                    movingParallaxEffects.crushedFleshEffect.Activate();
                                }
                            }
                            break;
                        case 10020:
                            {
                                if (parallaxEffects.BlueSmoke.IsActive == true)
                                {
                                    parallaxEffects.BlueSmoke.Deactivate();
                                }
                                else
                                {
                                    parallaxEffects.BlueSmoke.Activate();
                                }
                            }
                            break;
                        case 10019:
                            {
                                if (parallaxEffects.RedSmoke.IsActive == true)
                                {
                                    parallaxEffects.RedSmoke.Deactivate();
                                }
                                else
                                {
                                    parallaxEffects.RedSmoke.Activate();
                                }
                            }
                            break;




                        case 10056:
                            {
                                if (parallaxEffects.VioletSmoke.IsActive == true)
                                {
                                    parallaxEffects.VioletSmoke.Deactivate();
                                }
                                else
                                {
                                    parallaxEffects.VioletSmoke.Activate();
                                }
                            }
                            break;



                        // Unlike the toggles above, sky and stars have separate on and off codes,
                        // so repeating one of them has no further effect.
                        case 10048:
                            backgroundManager.SkyBackground.Activate();
                            break;
                        case 10049:
                            backgroundManager.SkyBackground.Deactivate();
                            break;

                        case 10060:
                            movaAllToLeft();
                            break;

                        case 10059:
                            moveAllToRight();
                            break;
                        case 10061:
                            moveAllToDown();
                            break;
                        case 10062:
                            MakeAllEnemiesOnfloorToScaleUpAndAttack();
                            break;
                        case 10063:
                            MakeAllEnemieToImmuneAndTiles();
                            break;
                        case 10072:
                            MakeAllOccludersToImmuneAndTiles();
                            break;
                        case 10052:
                            backgroundManager.StarsBackground.Activate();
                            break;
                        case 10053:
                            backgroundManager.StarsBackground.Deactivate();
                            break;
                        case 10054:
                            // Music is chosen by name, and the name goes to soundManager.
                            soundManager.ReinitBackgroundMusic("MainTheme");
                            break;
                        case 20069:
                            soundManager.ReinitBackgroundMusic("RocknRollDestruction");
                            break;
                        case 10069:
                            soundManager.ReinitBackgroundMusic("TheSpaceStation");
                            break;
                        case 10070:
                            PlayAlarmSound();
                            break;
                        // Warning already plays the alarm and may stop the music; this case also
                        // stops the background music and calls PlayAlarmSound again.
                        case 10055:
                            Warning(Strings.Incoming_Boss);
                            soundManager.stopBackgroundMusic();
                            PlayAlarmSound();
                            break;
                    }
                }
                else
                {



                    // This covers codes 1000 to 10000 inclusive. 10000 is not above 10000, so it
                    // lands here rather than in the event switch.
                    if (TextureNumber >= 1000)
                    {
                        // Only the second enemy's texture is checked. When it is null, neither
                        // enemy is spawned.
                        if (EnemiesTextures[TextureNumber - 1000] != null)
                        {
                            // Spawns enemy 76 first, in the same slot as the main enemy.
                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                            {
                                if (occludersAndEnemies[i].IsActive == false)
                                {
                                    occludersAndEnemies[i].Generate(SlotPlace[slotIndex], EnemiesTextures[76], gpeButton);
                                    ChoseAPlayer(i);
                                    ChoseEnemyType(i, 76);
                                    UseSlot(i, slotIndex);
                                    occludersAndEnemies[i].EnemyTimerID = EnemyTimer;
                                    occludersAndEnemies[i].SlotId = slotIndex;
                                    break;
                                }
                            }

                            // A fresh scan picks the next inactive entry for the main enemy. For
                            // example, code 1045 spawns texture 76 and then texture 45 at the same
                            // SlotPlace. UseSlot runs for both, so the second enemy's IsOccluder
                            // decides whether the slot ends up used.
                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                            {
                                if (occludersAndEnemies[i].IsActive == false)
                                {
                                    occludersAndEnemies[i].Generate(SlotPlace[slotIndex], EnemiesTextures[TextureNumber - 1000], gpeButton);
                                    ChoseAPlayer(i);
                                    ChoseEnemyType(i, TextureNumber - 1000);
                                    UseSlot(i, slotIndex);
                                    occludersAndEnemies[i].EnemyTimerID = EnemyTimer;
                                    occludersAndEnemies[i].SlotId = slotIndex;
                                    break;
                                }
                            }
                        }
                    }
                    else switch (TextureNumber)
                        {


                            // Shows the secret cow at this slot only if it is not already active;
                            // nothing is added to the pool.
                            case 178:
                                {
                                    if (secretCow.IsActive == false)
                                    {
                                        secretCow.Activate(SlotPlace[slotIndex], GameState.GameWidth);
                                    }
                                }
                                break;

                            // Same cow activation as 178, followed by a spawn of enemy texture 88
                            // in the same slot.
                            case 291:
                                {
                                    if (secretCow.IsActive == false)
                                    {
                                        secretCow.Activate(SlotPlace[slotIndex], GameState.GameWidth);
                                    }

                                    for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                    {
                                        if (occludersAndEnemies[i].IsActive == false)
                                        {
                                            occludersAndEnemies[i].Generate(SlotPlace[slotIndex], EnemiesTextures[88], gpeButton);
                                            ChoseAPlayer(i);
                                            ChoseEnemyType(i, 88);
                                            UseSlot(i, slotIndex);
                                            occludersAndEnemies[i].EnemyTimerID = EnemyTimer;
                                            occludersAndEnemies[i].SlotId = slotIndex;
                                            break;
                                        }
                                    }
                                    break;
                                }

                            // Any other code below 1000 is used directly as the texture and
                            // enemy-type index.
                            default:
                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                {
                                    if (occludersAndEnemies[i].IsActive == false)
                                    {
                                        occludersAndEnemies[i].Generate(SlotPlace[slotIndex], EnemiesTextures[TextureNumber], gpeButton);
                                        ChoseAPlayer(i);
                                        ChoseEnemyType(i, TextureNumber);
                                        UseSlot(i, slotIndex);
                                        occludersAndEnemies[i].EnemyTimerID = EnemyTimer;
                                        occludersAndEnemies[i].SlotId = slotIndex;
                                        break;
                                    }
                                }
                                break;
                        }
                }
            }
        }



        /// <summary>
        /// Parameters T1 to T14 map to slots 1 to 14; slot 0 is never filled here. The tenth call
        /// uses GameManager.THE_WORMHOLE as its slot index.
        /// </summary>
        public void GenerateWorldLine(int T1, int T2, int T3, int T4, int T5, int T6, int T7, int T8, int T9, int T10, int T11, int T12, int T13, int T14)
        {
            // For worlds whose CorrespondingWorld value is 39 or more, the line is mirrored: T14
            // goes to slot 1 and T1 to slot 14.
            if (CorrespondingWorld[CurrentWorld] >= 39)
            {
                generateSlot(1, T14);
                generateSlot(2, T13);
                generateSlot(3, T12);
                generateSlot(4, T11);
                generateSlot(5, T10);
                generateSlot(6, T9);
                generateSlot(7, T8);
                generateSlot(8, T7);
                generateSlot(9, T6);
                generateSlot(GameManager.THE_WORMHOLE, T5);
                generateSlot(11, T4);
                generateSlot(12, T3);
                generateSlot(13, T2);
                generateSlot(14, T1);
            }
            else
            {
                generateSlot(1, T1);
                generateSlot(2, T2);
                generateSlot(3, T3);
                generateSlot(4, T4);
                generateSlot(5, T5);
                generateSlot(6, T6);
                generateSlot(7, T7);
                generateSlot(8, T8);
                generateSlot(9, T9);
                generateSlot(GameManager.THE_WORMHOLE, T10);
                generateSlot(11, T11);
                generateSlot(12, T12);
                generateSlot(13, T13);
                generateSlot(14, T14);
            }
            // Runs after all fourteen slots are filled. The timed pass comes first and makes each
            // exploded element immune. The ToTiles pass then skips those elements, because it
            // requires IsImmune to be false.
            DestroyTilesAndOccludersTimed_Y_HalfScreen();
            setOccludersToTiles_Y_HalfScreen();
        }

        /// <summary>
        /// Activates the key with index KeyNbr at a fixed height, offset left of the slot position.
        /// </summary>
        public void GenerateWorldKey(int KeyNbr, int Slot)
        {
            // The offset is 96 - 24 = 72, so a slot at X 500 places the key at X 428 and Y -280.
            ItemKeys[KeyNbr].Activate(SlotPlace[Slot] - (96 - 24), -280);
        }

        /// <summary>
        /// Maps phases 1 to 4 to the doubling speeds 2, 4, 8 and 16, and phase 0 to 0. Any other
        /// value leaves EnemyTimerUnit unchanged but still pushes its current value to every listed
        /// element.
        /// </summary>
        public void ChangeGamePhase(int X)
        {
            if (X == 1)
                EnemyTimerUnit = 2;
            else if (X == 2)
                EnemyTimerUnit = 4;

            else if (X == 3)
                EnemyTimerUnit = 8;
            else if (X == 4)
                EnemyTimerUnit = 16;

            else if (X == 0)
            {
                EnemyTimerUnit = 0;
            }

            // The speed is pushed to the cow, the safe area, every pool entry up to
            // MaxElementsLooper and two gpeButton entries. Elements spawned later do not get it
            // from here.
            secretCow.Speed = EnemyTimerUnit;
            safeArea.Speed = EnemyTimerUnit;
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                occludersAndEnemies[i].Speed = EnemyTimerUnit;
            }
            // Exactly two gpeButton entries are updated, so the array must hold at least two.
            for (int i = 0; i < 2; i++)
            {
                gpeButton[i].Speed = EnemyTimerUnit;
            }
        }



        /// <summary>
        /// Pushes speed X to the same elements as ChangeGamePhase, but leaves EnemyTimerUnit itself
        /// unchanged.
        /// </summary>
        public void ChangeEnemyTimerUnit(int X)
        {

            secretCow.Speed = X;
            safeArea.Speed = X;
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                occludersAndEnemies[i].Speed = X;
            }
            for (int i = 0; i < 2; i++)
            {
                gpeButton[i].Speed = X;
            }

        }

        /// <summary>
        /// Moves player i one unit per call toward X = GameWidth * i / 5 and Y = GameHeight / 2, so
        /// it must be called repeatedly to arrive.
        /// </summary>
        public void replacePlayerToDefault(int i)
        {



            // The target uses integer division: with a width of 1000, player 0 heads to X 0 and
            // player 1 to X 200. GoL and GoR report the horizontal direction and are both cleared
            // on arrival.
            if (player[i].X > (GameState.GameWidth * i) / 5)
            {
                player[i].X--;
                player[i].GoL = true;
                player[i].GoR = false;
            }
            else
            {
                if (player[i].X < (GameState.GameWidth * i) / 5)
                {
                    player[i].X++;
                    player[i].GoL = false;
                    player[i].GoR = true;
                }
                else
                {
                    player[i].GoL = false;
                    player[i].GoR = false;
                }
            }

            // The vertical step changes only Y and sets no direction flags.
            if (player[i].Y > GameState.GameHeight / 2)
            {
                player[i].Y--;
            }
            else
            {
                if (player[i].Y < GameState.GameHeight / 2)
                {
                    player[i].Y++;
                }
            }
        }


        /// <summary>
        /// Nudges player i back by 8 per call when within 128 of the top or bottom edge. The step
        /// is not clamped, so Y 125 becomes 133.
        /// </summary>
        public void replacePlayerInPlayerArea(int i)
        {
            if (player[i].Y < 128f)
            {
                player[i].Y += 8f;
            }
            else if (player[i].Y > GameState.GameHeight - 128)
            {
                player[i].Y -= 8f;
            }
        }


        /// <summary>
        /// Shows the WARNING title with a subtitle and plays the alarm. The music is stopped in
        /// every world except the one whose CorrespondingWorld value is 7.
        /// </summary>
        public void Warning(string subTitle)
        {
            CenterText.IsWarning = true;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = false;
            CenterText.Print(GameState.GameWidth / 2, GameState.GameHeight / 2, Strings.WARNING, subTitle);
            PlayAlarmSound();
            if (CorrespondingWorld[CurrentWorld] != 7)
            {
                soundManager.StopMusic();
            }
        }
        /// <summary>
        /// Unlike the one-argument overload, this takes a custom title and never stops the music.
        /// </summary>
        public void Warning(string Str, string subTitle)
        {
            CenterText.IsWarning = true;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = false;
            CenterText.Print(GameState.GameWidth / 2, GameState.GameHeight / 2, Str, subTitle);
            PlayAlarmSound();
        }

        /// <summary>
        /// Clears the warning and title flags and sets IsStoryTelling, so the text is printed with
        /// the storytelling style.
        /// </summary>
        public void StoryTelling(string Str)
        {
            CenterText.IsWarning = false;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = true;
            CenterText.Print(GameState.GameWidth / 2, GameState.GameHeight / 2, Str, "");
        }
        /// <summary>
        /// Sets the title style and prints at 18/20 of the width and 19/20 of the height. For a
        /// 1280 by 720 screen that is (1152, 684).
        /// </summary>
        public void Title(string Str)
        {
            CenterText.IsWarning = false;
            CenterText.IsStoryTelling = false;
            CenterText.IsTitle = true;
            CenterText.Print(GameState.GameWidth * 18 / 20, GameState.GameHeight * 19 / 20, Str, "");
        }

        /// <summary>
        /// Same style and position as Title, but printed through Print2, which takes no subtitle.
        /// </summary>
        public void TitleNoAlpha(string Str)
        {
            CenterText.IsWarning = false;
            CenterText.IsStoryTelling = false;
            CenterText.IsTitle = true;
            CenterText.Print2(GameState.GameWidth * 18 / 20, GameState.GameHeight * 19 / 20, Str);
        }

        /// <summary>
        /// Same flags, position and print call as Title.
        /// </summary>
        public void TitleBoss(string Str)
        {
            CenterText.IsWarning = false;
            CenterText.IsStoryTelling = false;
            CenterText.IsTitle = true;
            CenterText.Print(GameState.GameWidth * 18 / 20, GameState.GameHeight * 19 / 20, Str, "");
        }




        /// <summary>
        /// Goes through PrintStoryText, so it is silent and hidden while DialogsOff is set.
        /// </summary>
        public void GreatMessage()
        {
            PrintStoryText("GREAT !", 1.5f);
        }




        /// <summary>
        /// Copies the pixels of Boss.TexturePartie1 and TexturePartie2 into Color arrays. Each
        /// array is sized width times height so it holds one entry per pixel.
        /// </summary>
        private void setBossTextures()
        {
            bossTextureData1 = new Color[(Boss.TexturePartie1.Width) * Boss.TexturePartie1.Height];
            Boss.TexturePartie1.GetData(bossTextureData1);

            bossTextureData2 = new Color[(Boss.TexturePartie2.Width) * Boss.TexturePartie2.Height];
            Boss.TexturePartie2.GetData(bossTextureData2);
        }

        /// <summary>
        /// Builds the boss selected by the BossNumber field at the horizontal centre of
        /// MAX_GAME_AREA, copies its texture data and shows its name. Any number without a case,
        /// including 0, does nothing.
        /// </summary>
        private void setBossesTextureArray()
        {
            switch (BossNumber)
            {
                default:
                    break;
                case 1:
                    // Boss parts that have no own texture repeat an earlier part or use
                    // Overdriven.t2dWhitePixel, so Generate always gets five textures.
                    // setBossTextures runs after Generate, so it reads Boss only once Generate has
                    // run.
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss1Part1, Boss1Part2, Boss1Part2, Boss1Part3, Boss1Part3, 1, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Marshall_Gruuck);
                    break;
                case 2:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss2Part1, Boss2Part2, Boss2Part3, Boss2Part4, Boss2Part4, 2, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Crazy_Bomb);
                    break;

                case 3:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss3Part1, Boss3Pince_Gauche, Boss3Pince_Droite, Boss3Canons, Boss3Canons, 3, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Commander_Druuck);
                    break;

                case 4:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss4Part1, Boss4Part2, Boss4Part3, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 4, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.THE_DARK_HUNTER);
                    break;


                case 5:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss5Part1, Boss5Part2, Boss5Part3, Boss5Part4, Overdriven.t2dWhitePixel, 5, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Ghost_Defender);
                    break;
                case 6:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss6Part1, Boss6Part2, Overdriven.t2dWhitePixel,
                        Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 6, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Evil_Twins);
                    break;

                case 7:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss7Part1, Boss7Part2, Boss7Part3,
                        Boss7Part4, Boss7Part4, 7, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_General_Bruuck);
                    break;



                case 9:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss9Part1, Boss9Part2, Overdriven.t2dWhitePixel,
                        Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 9, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Big_Insect);
                    break;


                case 8:
                    WorldBoss.Generate((MAX_GAME_AREA / 2), Boss8Part1, Boss8Part2, Overdriven.t2dWhitePixel,
                        Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 8, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
                    setBossTextures();
                    TitleBoss(Strings.The_Eater);
                    break;
            }
        }



        /// <summary>
        /// The field must be set before setBossesTextureArray, which reads it rather than taking an
        /// argument. The boss music starts even when the number has no matching case.
        /// </summary>
        public void GenerateBoss(int BossNumber)
        {
            this.BossNumber = BossNumber;
            setBossesTextureArray();
            soundManager.ReinitBackgroundMusic("MusicBosses");
        }

        /// <summary>
        /// Calls Generate on the same WorldBoss object for bosses 1 to 9 in turn, at
        /// centerForMiniboss. Unlike setBossesTextureArray, it neither copies texture data nor
        /// prints a title.
        /// </summary>
        public void InitBosses()
        {
            WorldBoss.Generate(centerForMiniboss, Boss1Part1, Boss1Part2, Boss1Part2, Boss1Part3, Boss1Part3, 1, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss2Part1, Boss2Part2, Boss2Part3, Boss2Part4, Boss2Part4, 2, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss3Part1, Boss3Pince_Gauche, Boss3Pince_Droite, Boss3Canons, Boss3Canons, 3, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss4Part1, Boss4Part2, Boss4Part3, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 4, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss5Part1, Boss5Part2, Boss5Part3, Boss5Part4, Overdriven.t2dWhitePixel, 5, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss6Part1, Boss6Part2, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 6, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss7Part1, Boss7Part2, Boss7Part3, Boss7Part4, Boss7Part4, 7, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss8Part1, Boss8Part2, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 7, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
            WorldBoss.Generate(centerForMiniboss, Boss9Part1, Boss9Part2, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, Overdriven.t2dWhitePixel, 9, BossLifeBar, BossLifebarContainer, MAX_GAME_AREA);
        }







        /// <summary>
        /// Arms a 40-step shake and plays Bizarre01Sound. A new call restarts the counter rather
        /// than adding to it.
        /// </summary>
        public void ActivateScreenShake()
        {
            ScreenShaking = true;
            ScreenShakeCounter = 40;
            soundManager.PlaySound(soundManager.Bizarre01Sound);
        }
        /// <summary>
        /// Same 40-step shake with no sound. The overload below sets any step count.
        /// </summary>
        public void ActivateScreenShakeMuted()
        {
            ScreenShaking = true;
            ScreenShakeCounter = 40;
        }
        public void ActivateScreenShakeMuted(int counter)
        {
            ScreenShaking = true;
            ScreenShakeCounter = counter;
        }

        /// <summary>
        /// Half the length of the standard shake: 20 steps.
        /// </summary>
        public void ActivateLittleScreenShake()
        {
            ScreenShaking = true;
            ScreenShakeCounter = 20;
        }


        /// <summary>
        /// Advances the shake one step per call. Random.Next excludes its upper bound, so each
        /// offset falls between -6 and 5.
        /// </summary>
        public void ScreenShake()
        {
            if (ScreenShaking == true)
            {
                if (ScreenShakeCounter > 0)
                {
                    ScreenY = rndGen.Next(-6, 6);
                    ScreenX = rndGen.Next(-6, 6);
                    ScreenShakeCounter--;
                }
                else
                {
                    // On the call that finds the counter at 0, only the flag is cleared and the
                    // last offsets stay in place. The next call resets them to 0, so a 40-step
                    // shake offsets the screen for 41 calls.
                    ScreenShaking = false;
                }
            }
            else
            {
                ScreenY = 0;
                ScreenX = 0;
            }
        }



        /// <summary>
        /// Sets the direction to rising and starts the effect. Calling it mid-effect turns a
        /// falling phase back to rising without resetting the current values.
        /// </summary>
        public void ActivateScreenChromaticDilatation()
        {
            sensChromatic = 1;
            ChromaticIncident = true;
        }



        /// <summary>
        /// Raises ChromaticGreen and ChromaticRed together by 0.01 per call until green passes 1,
        /// then lowers them until green drops below 0, which ends the effect. From 0 this takes
        /// about 100 calls each way.
        /// </summary>
        public void ScreenChromaticDilatation()
        {
            if (ChromaticIncident == true)
            {
                ChromaticGreen += 0.01f * sensChromatic;
                ChromaticRed += 0.01f * sensChromatic;
                if (ChromaticGreen < 0)
                {
                    ChromaticIncident = false;
                    sensChromatic = 1;
                }
                else if (ChromaticGreen > 1)
                {
                    sensChromatic = -1;
                }
            }
            else
            {
                ChromaticGreen = 0;
                ChromaticRed = 0;
            }
        }

        /// <summary>
        /// Both the text and its sound are skipped while DialogsOff is true.
        /// </summary>
        public void PrintStoryText(string str, float duration)
        {
            if (DialogsOff == false)
            {
                storyText.PrintText(str, duration);
                soundManager.PlaySound(soundManager.StoryMessageSound);
            }
        }

        /// <summary>
        /// Converts the first active, non-immune element that is a tile or on the floor into an
        /// immune, rotating, non-enemy tile. It returns at once, so each call converts at most one
        /// element.
        /// </summary>
        public void DestroyTiles()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true)
                {
                    if (occludersAndEnemies[i].IsTile == true || occludersAndEnemies[i].IsOnFloor == true)
                    {
                        if (occludersAndEnemies[i].IsImmune == false)
                        {
                            occludersAndEnemies[i].IsImmune = true;
                            occludersAndEnemies[i].IsTile = true;
                            occludersAndEnemies[i].IsRotating = true;
                            occludersAndEnemies[i].IsEnemy = false;
                            ActivateScreenShakeMuted();
                            return;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Converts every active, non-immune enemy that is not an occluder, in the same way as
        /// DestroyTiles. Setting IsImmune keeps a later call from converting the same element
        /// again.
        /// </summary>
        public void DisapearEnemies()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true &&
                    occludersAndEnemies[i].IsImmune == false
                    && occludersAndEnemies[i].IsEnemy == true && occludersAndEnemies[i].IsOccluder == false)
                {
                    occludersAndEnemies[i].IsImmune = true;
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsRotating = true;
                    occludersAndEnemies[i].IsEnemy = false;
                    // The shake counter is reset to 40 for each conversion, so converting several
                    // elements does not lengthen the shake.
                    ActivateScreenShakeMuted();
                }
            }
        }

        /// <summary>
        /// Applies the same conversion to every active, non-immune element, whatever its kind.
        /// </summary>
        public void DestroyTilesOccludersAndLazerBlocks()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false)
                {
                    occludersAndEnemies[i].IsImmune = true;
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsRotating = true;
                    occludersAndEnemies[i].IsEnemy = false;
                    ActivateScreenShakeMuted();
                }
            }
        }



        /// <summary>
        /// Limited to Timed elements. Each one gets a white explosion at its position before it is
        /// converted.
        /// </summary>
        public void DestroyTilesAndOccludersTimed()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].Timed == true)
                {
                    ExplodeHere((int)occludersAndEnemies[i].X, (int)occludersAndEnemies[i].Y, false, Color.White);
                    occludersAndEnemies[i].IsImmune = true;
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsRotating = true;
                    // Clearing Timed as well as setting IsImmune makes sure the element cannot be
                    // picked again.
                    occludersAndEnemies[i].Timed = false;
                    occludersAndEnemies[i].IsEnemy = false;
                    ActivateScreenShakeMuted();
                }
            }
        }




        /// <summary>
        /// Same as DestroyTilesAndOccludersTimed, but only for elements whose Y is below the
        /// screen's vertical midpoint.
        /// </summary>
        public void DestroyTilesAndOccludersTimed_Y_HalfScreen()
        {
            numberOfTimed = 0;
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].Timed == true && occludersAndEnemies[i].Y > GameState.GameHeight / 2)
                {
                    ExplodeHere((int)occludersAndEnemies[i].X, (int)occludersAndEnemies[i].Y, false, Color.White);
                    occludersAndEnemies[i].IsImmune = true;
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsRotating = true;
                    occludersAndEnemies[i].Timed = false;
                    occludersAndEnemies[i].IsEnemy = false;
                    numberOfTimed++;
                    // numberOfTimed is reset at entry, so a single conversion explodes without a
                    // shake. The shake starts from the second one.
                    if (numberOfTimed > 1)
                    {
                        ActivateScreenShakeMuted();
                    }
                }
            }
        }


        /// <summary>
        /// Turns active, non-immune ToTiles elements in the lower half into tiles, with an
        /// explosion in the current stage's colour and a sound each. IsImmune is left unchanged;
        /// clearing ToTiles is what stops a repeat.
        /// </summary>
        public void setOccludersToTiles_Y_HalfScreen()
        {

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].ToTiles == true && occludersAndEnemies[i].Y > GameState.GameHeight / 2)
                {

                    ExplodeHere((int)occludersAndEnemies[i].X, (int)occludersAndEnemies[i].Y, true, stageColors[CorrespondingWorld[CurrentWorld]]);
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsEnemy = false;
                    occludersAndEnemies[i].ToTiles = false;
                    soundManager.PlaySound(soundManager.Coil2Sound);
                }
            }
        }

        /// <summary>
        /// Only sets MoveToLeft on active, non-immune occluders; the movement itself happens
        /// elsewhere.
        /// </summary>
        public void movaAllToLeft()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].IsOccluder == true)
                {
                    occludersAndEnemies[i].MoveToLeft = true;
                }
            }
        }

        public void moveAllToRight()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].IsOccluder == true)
                {
                    occludersAndEnemies[i].MoveToRight = true;
                }
            }
        }
        /// <summary>
        /// Sets Trajectoire to 1 on every active, non-immune element, enemies and occluders alike.
        /// </summary>
        public void moveAllToDown()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false)
                {
                    occludersAndEnemies[i].Trajectoire = 1;
                }
            }
        }

        /// <summary>
        /// Same conversion as the half-screen version, at any height. It also skips elements that
        /// are already tiles.
        /// </summary>
        public void setOccludersToTiles()
        {

            

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsImmune == false && occludersAndEnemies[i].ToTiles == true && occludersAndEnemies[i].IsTile == false)
                {
                    ExplodeHere(occludersAndEnemies[i].X, occludersAndEnemies[i].Y, true, stageColors[CorrespondingWorld[CurrentWorld]]);
                
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsEnemy = false;
                    occludersAndEnemies[i].ToTiles = false;
                    soundManager.PlaySound(soundManager.Coil2Sound);

                }

                
            }
        }



        /// <summary>
        /// Converts every active occluder that is not yet a tile, whether or not it is immune or
        /// flagged ToTiles.
        /// </summary>
        public void setAllOccludersToTiles()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsOccluder == true && occludersAndEnemies[i].IsTile == false)
                {
                    ExplodeHere(occludersAndEnemies[i].X, occludersAndEnemies[i].Y, true, stageColors[CorrespondingWorld[CurrentWorld]]);
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsEnemy = false;
                    occludersAndEnemies[i].ToTiles = false;
                    soundManager.PlaySound(soundManager.Coil2Sound);

                }
            }
        }

        /// <summary>
        /// Scans the whole array rather than MaxElementsLooper. It flags every active enemy, with
        /// no IsOnFloor check.
        /// </summary>
        public void MakeAllEnemiesOnfloorToScaleUpAndAttack()
        {
            for (int i = 0; i < occludersAndEnemies.Length; i++)
            {
                if (occludersAndEnemies[i].IsActive == true
                    && occludersAndEnemies[i].IsEnemy == true)
                {
                    occludersAndEnemies[i].MustLeaveTheFloor = true;
                }
            }
        }

        /// <summary>
        /// Scans the whole array. Active non-occluder enemies become immune tiles and their
        /// MustLeaveTheFloor flag is cleared.
        /// </summary>
        public void MakeAllEnemieToImmuneAndTiles()
        {
            for (int i = 0; i < occludersAndEnemies.Length; i++)
            {
                if (occludersAndEnemies[i].IsActive == true
                    && occludersAndEnemies[i].IsEnemy == true
                    && occludersAndEnemies[i].IsOccluder == false)
                {




                    // Unlike DisapearEnemies, this keeps IsEnemy and does not set IsRotating or
                    // shake the screen.
                    occludersAndEnemies[i].MustLeaveTheFloor = false;
                    occludersAndEnemies[i].IsTile = true;
                    occludersAndEnemies[i].IsImmune = true;
                }
            }
        }
    }
}
