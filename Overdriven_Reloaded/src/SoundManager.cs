/*
 * Loads and plays the game's audio through XNA. The constructor pulls every effect, voice clip and
 * song from the game's ContentManager and wraps each effect in a SoundEffectInstance, held either
 * in a public field or in a small pool array. Callers pass one of those fields to PlaySound.
 * Pooled clips get slot selection so copies can overlap; every other clip goes to
 * playSoundEffectInstance, which ignores or restarts it. Songs are chosen by name through
 * ReinitBackgroundMusic and setMusic and played on the shared MediaPlayer, with BackgroundMusic
 * recording the current one. Voice clips are addressed by the integer constants, and the Voice
 * field tracks the clip that stop, pause and resume act on; MusicUpdate's pause branch pairs with
 * ResumePause to silence and later restore looping effects, music and voice.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// SoundManager
    /// </summary>
    public class SoundManager
    {
        /// <summary>
        /// Five separate instances of the same beam clip, so up to five beams can sound at once.
        /// PlaySound starts the first idle slot and drops the request when all five are busy.
        /// </summary>
        public SoundEffectInstance[] BeamSound = new SoundEffectInstance[5];

        public SoundEffectInstance Overdriven2MaleSound;
        public SoundEffectInstance OverkillEffectSound;
        public SoundEffectInstance StageClearSound;

        /// <summary>
        /// The song currently handed to MediaPlayer, or null when none is chosen. setMusic assigns
        /// it, stopBackgroundMusic clears it, and MusicUpdate treats null as the signal to start
        /// the main theme. The pause and resume paths also check it before touching MediaPlayer.
        /// </summary>
        public Song BackgroundMusic;

        public SoundEffectInstance AlienArtifact;
        public SoundEffectInstance Beam2Sound;
        public SoundEffectInstance Bizarre01Sound;
        public SoundEffectInstance BossLazerSound;
        public SoundEffectInstance CoilSound;
        public SoundEffectInstance Coil2Sound;
        public SoundEffectInstance EnemyLazerSound;

        /// <summary>
        /// Four instances used round-robin by PlaySound, advancing selectedCounter on each play
        /// whether or not the chosen slot is still playing.
        /// </summary>
        public SoundEffectInstance[] Selected02Sound = new SoundEffectInstance[4];

        /// <summary>
        /// Four instances searched for the first idle one. When all four are busy, PlaySound
        /// restarts slot 0 instead.
        /// </summary>
        public SoundEffectInstance[] Selector03reverseSound = new SoundEffectInstance[4];

        /// <summary>
        /// Four instances searched for the first idle one. PlaySound starts at most one between
        /// calls to resetInstantBool.
        /// </summary>
        public SoundEffectInstance[] ExplosionLittleSound = new SoundEffectInstance[4];

        /// <summary>
        /// Four instances searched for the first idle one, with no once-per-reset gate, so every
        /// call can start another copy.
        /// </summary>
        public SoundEffectInstance[] ExplosionPlayerSound = new SoundEffectInstance[4];

        /// <summary>
        /// Eight instances used round-robin through explosionCounter, starting at most one per
        /// resetInstantBool window.
        /// </summary>
        public SoundEffectInstance[] ExplosionSound = new SoundEffectInstance[8];

        /// <summary>
        /// Three instances searched for the first idle one. A call made while all three are playing
        /// is dropped.
        /// </summary>
        public SoundEffectInstance[] StormSound = new SoundEffectInstance[3];

        public SoundEffectInstance KeyLootSound;
        public SoundEffectInstance LazerShootSound;
        public SoundEffectInstance NoSound;

        public SoundEffectInstance OnHitSound;

        public SoundEffectInstance StoryMessageSound;

        public SoundEffectInstance VacheMeuhSound;

        public SoundEffectInstance ImpactSound;

        public SoundEffectInstance CongratulationsSound;
        public SoundEffectInstance ReadySound;
        public SoundEffectInstance GoSound;
        public SoundEffectInstance GameOverSound;

        public SoundEffectInstance StageClear2Sound;

        public SoundEffectInstance BossArms, AlarmSound;

        /// <summary>
        /// The clip that StopVoice, PauseVoice and ResumeVoice act on. Each playVoice overload and
        /// setVoice replaces it with the clip it starts.
        /// </summary>
        public SoundEffectInstance Voice;

        public SoundEffectInstance Ship;

        public SoundEffectInstance DroneSpatial;

        public SoundEffectInstance BossExplosion;

        public SoundEffectInstance MonsterBreath;

        public SoundEffectInstance ElectricWave;

        public SoundEffectInstance BlackHoleSound;

        public Game game;

        public Song Conviction;
        public Song ISeeTheLight;
        public Song MainTheme;
        public Song MainThemeEnd;
        public Song MainThemeLaunched;
        public Song MusicBosses;
        public Song MysteriousPlace;
        public Song Racing;
        public Song RocknRollDestruction;
        public Song StressZone;
        public Song TheHeroOfTheSituation;
        public Song TheSpaceStation;

        public Song ClassicalAttack01;
        public Song BackToTheLight;
        public Song BackToTheSea;

        /// <summary>
        /// ResetAllBool sets this back to false.
        /// </summary>
        public bool RandomMusic;

        /// <summary>
        /// Static store for every SoundEffect loaded by the create methods, so each instance's
        /// source effect stays referenced. It has 128 slots; a load into a slot past the end
        /// throws, and the create method then returns null.
        /// </summary>
        private static SoundEffect[] tempSE = new SoundEffect[128];
        private static SoundEffect[] tempVoices = new SoundEffect[64];
        private static SoundEffectInstance[] voices = new SoundEffectInstance[64];

        /// <summary>
        /// Next free slot in tempSE for createInstanceForSound. It is static, so all SoundManager
        /// objects share it and it is never reset. One constructor run advances it by up to 62: the
        /// 12 single effects before the loops, the 32 pool slots and the 18 after them.
        /// </summary>
        private static int allocatedSoundIndex = 0;
        /// <summary>
        /// Slot counter for createInstanceForVoice, also static and shared. It advances only when a
        /// voice load succeeds.
        /// </summary>
        private static int allocatedVoiceIndex = 0;

        public static float MaxMusicVolume = 0.5f;
        public static float MaxSoundVolume = 0.5f;
        public static float DefaultSamplesVolume = 0.25f;

        /// <summary>
        /// Per-object levels applied at play time. VoiceVolume goes to voice instances, MusicVolume
        /// to MediaPlayer and SoundVolume to effects; pool slots subtract a small step from
        /// SoundVolume.
        /// </summary>
        public float VoiceVolume = 0.7f;
        public float MusicVolume = 0.5f;
        public float SoundVolume = 0.5f;
        public float SamplesVolume = 0.25f;

        /// <summary>
        /// The game's ContentManager, through which every effect and song in this class is loaded.
        /// </summary>
        private ContentManager Content;

        #region voice sound
        /// <summary>
        /// Indices into the voices array, passed to playVoice(int, bool). loadVoice puts the clip
        /// of the matching name at each index from 1 to 46, so slot 0 stays empty and selecting it
        /// plays nothing.
        /// </summary>
        public const int AreaOfTurbulence = 1;
        public const int ColonizeHnoss = 2;
        public const int DontLetThemReachTheRedArea = 3;
        public const int GoodJobYouFind = 4;
        public const int Great = 5;
        public const int HelloPilotOfTheOverdrivenSpaceShip = 6;
        public const int HereCommanderTerri = 7;
        public const int INeedYourHelp = 8;
        public const int ItGivesThemLife = 9;
        public const int ItReducesLife = 10;
        public const int ItsAnAmbush = 11;
        public const int IveGotAProblem = 12;
        public const int MakeLine = 13;
        public const int MaxEnergy = 14;
        public const int No_HelpMe = 15;
        public const int OurEnemiesAreStealing = 16;
        public const int OurEnemyIs = 17;
        public const int PressAforBulletsGun = 18;
        public const int PressAorButton1 = 19;
        public const int PressBforSmartBomb = 20;
        public const int PressBorButton3 = 21;
        public const int PressJorX = 22;
        public const int PressXForBeamGun = 23;
        public const int PressKorC = 24;
        public const int PressLBRB = 25;
        public const int PressLorV = 26;
        public const int PressSpaceToChangeYourShipColor = 27;
        public const int PressXorButton2 = 28;
        public const int ShootThisButton = 29;
        public const int SoldiersDetected = 30;
        public const int ThankYouMyHero = 31;
        public const int ThankYouVeryMuch = 32;
        public const int TheKruuthianEmperorShouldBeHere = 33;
        public const int TheSpaceStationIsUnderAttack = 34;
        public const int TheyTryToExplodeAllTheMines = 35;
        public const int ThisLiquid = 36;
        public const int TooManyLandmines = 37;
        public const int UseArrows = 38;
        public const int UseLeftStick = 39;
        public const int YouHaveToGetBack = 40;
        public const int YouReachedAKruutihan = 41;
        public const int YoureOurLastHope = 42;
        public const int YoureSoStrong = 43;
        public const int YourFindASpaceCow = 44;
        public const int AlienVoice = 45;
        public const int HELP = 46;
        /// <summary>
        /// A new thread is created for each playVoice(int, bool) call, and the reference keeps only
        /// the latest one.
        /// </summary>
        private static Thread Voice_Thread;
        /// <summary>
        /// Set by playVoice(int, bool) just before its thread starts; setVoice reads it from there
        /// rather than taking a parameter.
        /// </summary>
        private static int VOICE_NUMBER;
        /// <summary>
        /// When true, setVoice does nothing at all, so a voice that is already playing carries on.
        /// </summary>
        private static bool DIALOGS_OFF;

        #endregion

        /// <summary>
        /// SoundManager constructor
        /// </summary>
        /// <param name="game1">game objet</param>
        public SoundManager(Game game1)
        {
            game = game1;


            // Content must be set before the first createInstanceForSound call below, because
            // every load goes through it.
            Content = game.Content;

            // Although the path is in the voices folder, this goes through createInstanceForSound,
            // so it takes a tempSE slot from the sound counter.
            AlienArtifact = createInstanceForSound("Sounds\\Voices\\AlienArtifact");
            AlarmSound = createInstanceForSound("Sounds\\Alarm01");

            Beam2Sound = createInstanceForSound("Sounds\\Beam2");

            Bizarre01Sound = createInstanceForSound("Sounds\\Bizarre01");

            BlackHoleSound = createInstanceForSound("Sounds\\BlackHole");

            BossExplosion = createInstanceForSound("Sounds\\BossExplosion");

            BossLazerSound = createInstanceForSound("Sounds\\BossLazer");
            CoilSound = createInstanceForSound("Sounds\\Coil");

            Coil2Sound = createInstanceForSound("Sounds\\Coil2");

            DroneSpatial = createInstanceForSound("Sounds\\DroneSpatial");

            ElectricWave = createInstanceForSound("Sounds\\ElectricWave");

            EnemyLazerSound = createInstanceForSound("Sounds\\EnemyLazerSound");

            // Each pass loads the same asset name. ContentManager caches assets by name, so the
            // passes share one SoundEffect, but each CreateInstance gives a separate instance that
            // can play alongside the others.
            for (int i = 0; i < BeamSound.Length; i++)
            {
                BeamSound[i] = createInstanceForSound("Sounds\\Beam");
            }

            for (int i = 0; i < ExplosionSound.Length; i++)
            {
                ExplosionSound[i] = createInstanceForSound("Sounds\\Explosion");
            }

            for (int i = 0; i < ExplosionLittleSound.Length; i++)
            {
                ExplosionLittleSound[i] = createInstanceForSound("Sounds\\ExplosionLittle");
            }

            for (int i = 0; i < ExplosionPlayerSound.Length; i++)
            {
                ExplosionPlayerSound[i] = createInstanceForSound("Sounds\\ExplosionPlayer");
            }

            for (int i = 0; i < Selected02Sound.Length; i++)
            {
                Selected02Sound[i] = createInstanceForSound("Sounds\\Selected02");
            }

            for (int i = 0; i < Selector03reverseSound.Length; i++)
            {
                Selector03reverseSound[i] = createInstanceForSound("Sounds\\Selector03reverse");
            }

            for (int i = 0; i < StormSound.Length; i++)
            {
                StormSound[i] = createInstanceForSound("Sounds\\Storm");
            }

            KeyLootSound = createInstanceForSound("Sounds\\KeyLoot");

            LazerShootSound = createInstanceForSound("Sounds\\LazerShoot");

            NoSound = createInstanceForSound("Sounds\\No");

            OnHitSound = createInstanceForSound("Sounds\\OnHit");

            Overdriven2MaleSound = createInstanceForSound("Sounds\\Overdriven2Male");
            OverkillEffectSound = createInstanceForSound("Sounds\\OverkillEffect");
            Ship = createInstanceForSound("Sounds\\Ship");

            StageClearSound = createInstanceForSound("Sounds\\StageClear");
            StoryMessageSound = createInstanceForSound("Sounds\\StoryMessage");

            VacheMeuhSound = createInstanceForSound("Sounds\\VacheMeuh");

            ImpactSound = createInstanceForSound("Sounds\\Impact");

            CongratulationsSound = createInstanceForSound("Sounds\\Congratulations");
            ReadySound = createInstanceForSound("Sounds\\Ready");
            GoSound = createInstanceForSound("Sounds\\Go");
            GameOverSound = createInstanceForSound("Sounds\\GameOver");

            StageClear2Sound = createInstanceForSound("Sounds\\StageClear2");

            BossArms = createInstanceForSound("Sounds\\BossArms");

            MonsterBreath = createInstanceForSound("Sounds\\MonsterBreath");
            // Looping makes the breath repeat until it is paused or stopped; MusicUpdate's pause
            // branch and ResumePause handle it for that reason.
            MonsterBreath.IsLooped = true;

            // These twelve loads are outside any try, so a missing song throws out of the
            // constructor.
            Conviction = Content.Load<Song>("Musics\\Conviction");
            MainTheme = Content.Load<Song>("Musics\\MainTheme");
            MainThemeEnd = Content.Load<Song>("Musics\\MainThemeEnd");
            MainThemeLaunched = Content.Load<Song>("Musics\\MainThemeLaunched");
            ISeeTheLight = Content.Load<Song>("Musics\\ISeeTheLight");
            MusicBosses = Content.Load<Song>("Musics\\MusicBosses");
            Racing = Content.Load<Song>("Musics\\Racing");
            StressZone = Content.Load<Song>("Musics\\StressZone");
            RocknRollDestruction = Content.Load<Song>("Musics\\RocknRollDestruction");
            TheHeroOfTheSituation = Content.Load<Song>("Musics\\TheHeroOfTheSituation");
            TheSpaceStation = Content.Load<Song>("Musics\\TheSpaceStation");
            MysteriousPlace = Content.Load<Song>("Musics\\MysteriousPlace");
            // A failure here skips the rest of this block and leaves those songs null. setMusic
            // then ends in the swallowed exception from MediaPlayer.Play if one of them is
            // selected by name.
            try
            {
                ClassicalAttack01 = Content.Load<Song>("Musics\\ClassicalAttack01");
                BackToTheLight = Content.Load<Song>("Musics\\BackToTheLight");
                BackToTheSea = Content.Load<Song>("Musics\\BackToTheSea");
            }
            catch (Exception) { }

            // Voice clips are loaded last, after all effects and songs.
            loadVoice();
        }

        /// <summary>
        /// Fills the voices array with one instance per voice constant. A clip that fails to load
        /// leaves its slot null, and playing that slot is then a silent no-op.
        /// </summary>
        public void loadVoice()
        {
            // Indices 1 to 9 are written as literals; they equal the values of the constants of
            // the same names.
            voices[1] = createInstanceForVoice("Sounds\\Voices\\AreaOfTurbulence");
            voices[2] = createInstanceForVoice("Sounds\\Voices\\ColonizeHnoss");
            voices[3] = createInstanceForVoice("Sounds\\Voices\\DontLetThemReachTheRedArea");
            voices[4] = createInstanceForVoice("Sounds\\Voices\\GoodJobYouFind");
            voices[5] = createInstanceForVoice("Sounds\\Voices\\Great");
            voices[6] = createInstanceForVoice("Sounds\\Voices\\HelloPilotOfTheOverdrivenSpaceShip");
            voices[HELP] = createInstanceForVoice("Sounds\\Voices\\HELP");
            voices[7] = createInstanceForVoice("Sounds\\Voices\\HereCommanderTerri");
            voices[8] = createInstanceForVoice("Sounds\\Voices\\INeedYourHelp");
            voices[9] = createInstanceForVoice("Sounds\\Voices\\ItGivesThemLife");
            voices[ItReducesLife] = createInstanceForVoice("Sounds\\Voices\\ItReducesLife");
            voices[ItsAnAmbush] = createInstanceForVoice("Sounds\\Voices\\ItsAnAmbush");
            voices[IveGotAProblem] = createInstanceForVoice("Sounds\\Voices\\IveGotAProblem");
            voices[MakeLine] = createInstanceForVoice("Sounds\\Voices\\MakeLine");
            voices[MaxEnergy] = createInstanceForVoice("Sounds\\Voices\\MaxEnergy");
            voices[No_HelpMe] = createInstanceForVoice("Sounds\\Voices\\No_HelpMe");
            voices[OurEnemiesAreStealing] = createInstanceForVoice("Sounds\\Voices\\OurEnemiesAreStealing");
            voices[OurEnemyIs] = createInstanceForVoice("Sounds\\Voices\\OurEnemyIs");
            voices[PressAforBulletsGun] = createInstanceForVoice("Sounds\\Voices\\PressAforBulletsGun");
            voices[PressAorButton1] = createInstanceForVoice("Sounds\\Voices\\PressAorButton1");
            voices[PressBforSmartBomb] = createInstanceForVoice("Sounds\\Voices\\PressBforSmartBomb");
            voices[PressBorButton3] = createInstanceForVoice("Sounds\\Voices\\PressBorButton3");
            voices[PressJorX] = createInstanceForVoice("Sounds\\Voices\\PressJorX");
            voices[PressKorC] = createInstanceForVoice("Sounds\\Voices\\PressKorC");
            voices[PressLBRB] = createInstanceForVoice("Sounds\\Voices\\PressLBRB");
            voices[PressLorV] = createInstanceForVoice("Sounds\\Voices\\PressLorV");
            voices[PressSpaceToChangeYourShipColor] = createInstanceForVoice("Sounds\\Voices\\PressSpaceToChangeYourShipColor");
            voices[PressXorButton2] = createInstanceForVoice("Sounds\\Voices\\PressXorButton2");
            voices[ShootThisButton] = createInstanceForVoice("Sounds\\Voices\\ShootThisButton");
            voices[SoldiersDetected] = createInstanceForVoice("Sounds\\Voices\\SoldiersDetected");
            voices[ThankYouMyHero] = createInstanceForVoice("Sounds\\Voices\\ThankYouMyHero");
            voices[ThankYouVeryMuch] = createInstanceForVoice("Sounds\\Voices\\ThankYouVeryMuch");
            voices[TheKruuthianEmperorShouldBeHere] = createInstanceForVoice("Sounds\\Voices\\TheKruuthianEmperorShouldBeHere");
            voices[TheSpaceStationIsUnderAttack] = createInstanceForVoice("Sounds\\Voices\\TheSpaceStationIsUnderAttack");
            voices[TheyTryToExplodeAllTheMines] = createInstanceForVoice("Sounds\\Voices\\TheyTryToExplodeAllTheMines");
            voices[ThisLiquid] = createInstanceForVoice("Sounds\\Voices\\ThisLiquid");
            voices[TooManyLandmines] = createInstanceForVoice("Sounds\\Voices\\TooManyLandmines");
            voices[UseArrows] = createInstanceForVoice("Sounds\\Voices\\UseArrows");
            voices[UseLeftStick] = createInstanceForVoice("Sounds\\Voices\\UseLeftStick");
            voices[YouHaveToGetBack] = createInstanceForVoice("Sounds\\Voices\\YouHaveToGetBack");
            voices[YouReachedAKruutihan] = createInstanceForVoice("Sounds\\Voices\\YouReachedAKruutihan");
            voices[YoureOurLastHope] = createInstanceForVoice("Sounds\\Voices\\YoureOurLastHope");
            voices[YoureSoStrong] = createInstanceForVoice("Sounds\\Voices\\YoureSoStrong");
            voices[YourFindASpaceCow] = createInstanceForVoice("Sounds\\Voices\\YourFindASpaceCow");
            voices[AlienVoice] = createInstanceForVoice("Sounds\\Voices\\AlienVoice");
            voices[PressXForBeamGun] = createInstanceForVoice("Sounds\\Voices\\PressXforBeamGun");
        }

        /// <summary>
        /// Loads the effect, keeps it in tempSE and returns a fresh instance of it. Any failure,
        /// including an unknown asset or a full tempSE, returns null rather than throwing, so every
        /// caller must allow for null fields.
        /// </summary>
        public SoundEffectInstance createInstanceForSound(string strPath)
        {
            try
            {
                int i = allocatedSoundIndex;
                tempSE[i] = Content.Load<SoundEffect>(strPath);
                // The counter moves only after Load succeeds, so a failed load leaves the slot
                // free for the next call.
                allocatedSoundIndex++;
                return tempSE[i].CreateInstance();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same load, store and create pattern as createInstanceForSound, but the tempSE slot
        /// number comes from allocatedVoiceIndex. It returns null on any failure.
        /// </summary>
        public SoundEffectInstance createInstanceForVoice(string strPath)
        {
            try
            {
                int i = allocatedVoiceIndex;
                tempSE[i] = Content.Load<SoundEffect>(strPath);
                allocatedVoiceIndex++;
                return tempSE[i].CreateInstance();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Play a sound.
        /// 
        /// SoundEffectInstance.Volume Function.
        /// We can set the volume from 0 to x...but my war effect has lost quality at 1.4f.
        /// Recommended at 1.0f.
        /// </summary>
        /// <param name="SE">Sound effect</param>
        public void PlaySound(SoundEffect SE)
        {
            // Fire-and-forget playback of a whole SoundEffect at SoundVolume. Nothing is kept, so
            // the sound cannot later be stopped or paused through this class.
            try
            {
                if (SE != null)
                {
                    // The arguments are volume, pitch and pan: SoundVolume, no pitch shift and
                    // centre pan.
                    SE.Play(SoundVolume, 0.0f, 0.0f);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Once-per-window gates for the pooled sounds. PlaySound sets a gate when it starts a
        /// sound, and only resetInstantBool clears it.
        /// </summary>
        private bool isExploding;
        private bool isSoundSelector;
        private bool isSoundSelected;
        /// <summary>
        /// Next Selected02Sound slot. It is wrapped to 0 before use, so it may briefly hold 4.
        /// </summary>
        private int selectedCounter;
        private bool isExplodingLittle;
        /// <summary>
        /// Next ExplosionSound slot, wrapped after each play so it stays between 0 and 7.
        /// </summary>
        private int explosionCounter;

        /// <summary>
        /// Plays a single non-pooled instance at SoundVolume. A null instance is ignored.
        /// </summary>
        private void playSoundEffectInstance(SoundEffectInstance ssoundEffectInstance)
        {
            if (ssoundEffectInstance != null)
            {
                try
                {
                    // Each nested test passes unless the argument is that particular instance and
                    // it is already playing. For the nine instances named here, a repeat call
                    // therefore leaves the running copy alone; for example, GoSound called while
                    // GoSound plays does nothing.
                    if (ssoundEffectInstance != BossExplosion || BossExplosion.State != SoundState.Playing)
                    {
                        if (ssoundEffectInstance != AlarmSound || AlarmSound.State != SoundState.Playing)
                        {
                            if (ssoundEffectInstance != BlackHoleSound || BlackHoleSound.State != SoundState.Playing)
                            {
                                if (ssoundEffectInstance != OverkillEffectSound || OverkillEffectSound.State != SoundState.Playing)
                                {
                                    if (ssoundEffectInstance != BossLazerSound || BossLazerSound.State != SoundState.Playing)
                                    {
                                        if (ssoundEffectInstance != EnemyLazerSound || EnemyLazerSound.State != SoundState.Playing)
                                        {
                                            if (ssoundEffectInstance != Coil2Sound || Coil2Sound.State != SoundState.Playing)
                                            {
                                                if (ssoundEffectInstance != GoSound || GoSound.State != SoundState.Playing)
                                                {
                                                    if (ssoundEffectInstance != ReadySound || ReadySound.State != SoundState.Playing)
                                                    {
                                                        // Any other instance is rewound instead: if
                                                        // KeyLootSound is still playing, it is stopped and
                                                        // started again from the beginning.
                                                        if (ssoundEffectInstance.State == SoundState.Playing)
                                                        {
                                                            ssoundEffectInstance.Stop();
                                                        }

                                                        try
                                                        {
                                                            // Volume is reapplied on every play, so a change to
                                                            // SoundVolume takes effect on the next call.
                                                            ssoundEffectInstance.Volume = SoundVolume;
                                                            ssoundEffectInstance.Play();
                                                        }
                                                        catch (InstancePlayLimitException)
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Set the media player volume (musics)
        /// </summary>
        /// <param name="fVolume">Volume from 0.0f to 1.0f</param>
        public void SetMediaVolume(float fVolume)
        {
            // This writes MediaPlayer directly without changing MusicVolume, so the next setMusic,
            // ResumePause or UnpauseMusic call puts MusicVolume back.
            MediaPlayer.Volume = fVolume;
        }

        public void ResetAllBool()
        {
            // Resets RandomMusic to false.
            RandomMusic = false;
        }

        /// <summary>
        /// Play a voice as an instance. Only one voice at a time.
        /// 
        /// SoundEffectInstance.Volume Function.
        /// We can set the volume from 0 to x...but my war effect has lost quality at 1.4f.
        /// Recommended at 1.0f
        /// </summary>
        /// <param name="se">A SoundEffectInstance (voice effect)</param>
        public void playVoice(SoundEffectInstance se)
        {
            // Replaces Voice and plays it. Unlike the numbered overload, it does not stop the
            // previous Voice; it only swaps the reference that StopVoice, PauseVoice and
            // ResumeVoice use.
            if (se != null)
            {
                try
                {
                    //Assuming the voice is not already playing somewhere */
                    Voice = se;
                    Voice.Volume = VoiceVolume;
                    Voice.Play();
                }
                catch (InstancePlayLimitException) { }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Runs on the thread started by playVoice(int, bool). It stops the current Voice, then
        /// plays voices[VOICE_NUMBER]. A number outside 0 to 63 throws, and the exception is
        /// swallowed.
        /// </summary>
        private void setVoice()
        {
            if (!DIALOGS_OFF)
            {
                try
                {
                    if (Voice != null)
                    {
                        // Stopping before the lookup keeps to one numbered voice at a time,
                        // because the next assignment drops the old reference.
                        Voice.Stop();
                    }
                }
                catch (Exception) { }

                try
                {
                    // Slot 0, and any slot whose load failed, holds null, so Voice becomes null
                    // and nothing plays.
                    Voice = voices[VOICE_NUMBER];
                    if (Voice != null)
                    {
                        Voice.Volume = VoiceVolume;
                        Voice.Play();
                    }
                }
                catch (InstancePlayLimitException) { }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Hands the voice number and the off switch to setVoice through the static fields, then
        /// runs it on a new thread. The fields must be written before Start, because the thread
        /// reads them when it begins.
        /// </summary>
        public void playVoice(int VoiceNumber, bool DialogsOff)
        {
            SoundManager.VOICE_NUMBER = VoiceNumber;
            SoundManager.DIALOGS_OFF = DialogsOff;
            Voice_Thread = new Thread(setVoice);
            Voice_Thread.Start();
        }

        /// <summary>
        /// When DialogsOff is false, it makes se the current Voice and plays it. A null se leaves
        /// Voice null, and the resulting exception is swallowed.
        /// </summary>
        public void playVoice(SoundEffectInstance se, bool DialogsOff)
        {
            if (!DialogsOff)
            {
                try
                {
                    //Assuming the voice is not already playing somewhere */
                    Voice = se;
                    Voice.Volume = VoiceVolume;
                    Voice.Play();
                }
                catch (InstancePlayLimitException) { }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Builds a new instance from se on every call, so repeated calls create separate instances
        /// and can overlap. Voice keeps only the newest one.
        /// </summary>
        public void playVoice(SoundEffect se, bool DialogsOff)
        {
            if (!DialogsOff)
            {
                try
                {
                    //Assuming the voice is not already playing somewhere */
                    Voice = se.CreateInstance();
                    Voice.Volume = VoiceVolume;
                    Voice.Play();
                }
                catch (InstancePlayLimitException) { }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Stops Voice only while it is playing; a paused voice is left paused.
        /// </summary>
        public void StopVoice()
        {
            try
            {
                if (Voice != null && Voice.State == SoundState.Playing)
                {
                    Voice.Stop();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Pauses only a playing Voice, so ResumeVoice has something to resume.
        /// </summary>
        public void PauseVoice()
        {
            try
            {
                if (Voice != null && Voice.State == SoundState.Playing)
                {
                    Voice.Pause();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resumes Voice only from Paused. A stopped or never-started voice is not restarted.
        /// </summary>
        public void ResumeVoice()
        {
            try
            {
                if (Voice != null && Voice.State == SoundState.Paused)
                {
                    Voice.Resume();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reopens the once-per-window gates, letting ExplosionLittleSound, ExplosionSound,
        /// Selected02Sound and Selector03reverseSound each start one more sound.
        /// </summary>
        public void resetInstantBool()
        {
            isExplodingLittle = false;
            isExploding = false;
            isSoundSelected = false;
            isSoundSelector = false;
        }
        /// <summary>
        /// Play a sound. SoundEffectInstance (not the SoundEffect)
        /// </summary>
        /// <param name="soundEffectInstance"></param>
        public void PlaySound(SoundEffectInstance soundEffectInstance)
        {
            // Chooses a playback strategy by reference equality with slot 0 of each pool. Only
            // element 0 is recognised as a pool request; any other instance, including element 1
            // of a pool, falls through to playSoundEffectInstance.
            try
            {
                // First idle slot gets played. If all four are busy, nothing plays and the gate
                // stays open.
                if (soundEffectInstance == ExplosionLittleSound[0])
                {
                    if (!isExplodingLittle)
                        for (int i = 0; i < ExplosionLittleSound.Length; i++)
                        {
                            if (ExplosionLittleSound[i].State != SoundState.Playing)
                            {
                                // Later slots are a little quieter. With SoundVolume 0.5, slot 2
                                // plays at 0.5 minus 0.1, which is 0.4.
                                ExplosionLittleSound[i].Volume = SoundVolume-(i*0.05f);
                                ExplosionLittleSound[i].Play();
                                isExplodingLittle = true;
                                break;
                            }
                        }
                }
                else if (soundEffectInstance == ExplosionSound[0])
                {
                    // Round-robin with no idle check: the next slot in turn is played even if it
                    // is still sounding.
                    if (!isExploding)
                    {
                        {
                            ExplosionSound[explosionCounter].Volume = SoundVolume;
                            ExplosionSound[explosionCounter].Play();
                            explosionCounter++;
                            // Wraps after the last of the eight slots: after slot 7, the counter
                            // returns to 0.
                            if (explosionCounter >= ExplosionSound.Length)
                                explosionCounter = 0;
                            isExploding = true;
                        }
                    }
                }
                else if (soundEffectInstance == ExplosionPlayerSound[0])
                {
                    // No gate here, so each call can add another overlapping copy, up to four.
                    for (int i = 0; i < ExplosionPlayerSound.Length; i++)
                    {
                        if (ExplosionPlayerSound[i].State != SoundState.Playing)
                        {
                            ExplosionPlayerSound[i].Volume = SoundVolume-(i*0.05f);
                            ExplosionPlayerSound[i].Play();
                            break;
                        }
                    }
                }
                else if (soundEffectInstance == Selected02Sound[0])
                {
                    if (!isSoundSelected)
                    {
                        // Wrapped before indexing: after four plays the counter is 4 and is reset
                        // to 0 here.
                        if (selectedCounter >= Selected02Sound.Length)
                            selectedCounter = 0;
                        Selected02Sound[selectedCounter].Volume = SoundVolume;
                        Selected02Sound[selectedCounter].Play();
                        selectedCounter++;
                        isSoundSelected=true;
                    }
                }
                else if (soundEffectInstance == Selector03reverseSound[0])
                {
                    if (!isSoundSelector)
                    {
                        // Finds the first idle slot, with a much smaller volume step of 0.005;
                        // slot 3 at SoundVolume 0.5 plays at 0.485.
                        for (int i = 0; i < Selector03reverseSound.Length; i++)
                        {
                            if (Selector03reverseSound[i].State != SoundState.Playing)
                            {
                                Selector03reverseSound[i].Volume = SoundVolume-(i*0.005f);
                                Selector03reverseSound[i].Play();
                                isSoundSelector = true;
                                break;
                            }
                        }
                        // The gate is still false only when every slot was busy. Slot 0 is then
                        // restarted at full SoundVolume, so the cue is never dropped.
                        if (!isSoundSelector)
                        {
                            Selector03reverseSound[0].Stop();
                            Selector03reverseSound[0].Volume = SoundVolume;
                            Selector03reverseSound[0].Play();
                        }
                    }
                }
                else if (soundEffectInstance == BeamSound[0])
                {
                    // Beam slots step down by 0.1 each: at SoundVolume 0.5, slot 4 plays at 0.1.
                    for (int i = 0; i < BeamSound.Length; i++)
                    {
                        if (BeamSound[i].State != SoundState.Playing)
                        {
                            BeamSound[i].Volume = SoundVolume-(i*0.1f);
                            BeamSound[i].Play();
                            break;
                        }
                    }
                }
                else if (soundEffectInstance == StormSound[0])
                {
                    // Same scheme as the beams, over three slots and with no gate.
                    for (int i = 0; i < StormSound.Length; i++)
                    {
                        if (StormSound[i].State != SoundState.Playing)
                        {
                            StormSound[i].Volume = SoundVolume-(i*0.1f);
                            StormSound[i].Play();
                            break;
                        }
                    }
                }
                else
                {
                    // Every non-pooled instance goes through the overlap rules in
                    // playSoundEffectInstance.
                    playSoundEffectInstance(soundEffectInstance);
                }
            }
            catch (InstancePlayLimitException) { }
            catch (Exception) { }
        }

        /// <summary>
        /// Play all the samples
        /// </summary>
        public void PlayAllSamples()
        {
            // Despite its name, this restarts only the black-hole loop.
            try
            {
                // Stopping first makes the Play below start BlackHoleSound from the beginning.
                StopIntroSound();
                BlackHoleSound.Play();
            }
            catch (InstancePlayLimitException) { }
            catch (Exception) { }
        }

        /// <summary>
        /// Stop the Intro Sound
        /// </summary>
        public void StopIntroSound()
        {
            try
            {
                // Stops BlackHoleSound and Ship whether they are playing or paused, so a later
                // ResumePause cannot bring them back.
                if (BlackHoleSound.State == SoundState.Paused || BlackHoleSound.State == SoundState.Playing)
                {
                    BlackHoleSound.Stop();
                }
                if (Ship.State == SoundState.Paused || Ship.State == SoundState.Playing)
                {
                    Ship.Stop();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resume to pause state
        /// </summary>
        public void ResumePause()
        {
            try
            {
                // Undoes MusicUpdate's pause branch. Each effect paused there is resumed at the
                // current SoundVolume, and the music at MusicVolume, because the pause branch set
                // MediaPlayer's volume to zero.
                if (BlackHoleSound.State == SoundState.Paused)
                {
                    BlackHoleSound.Volume = SoundVolume;
                    BlackHoleSound.Resume();
                }
                if (DroneSpatial.State == SoundState.Paused)
                {
                    DroneSpatial.Volume = SoundVolume;
                    DroneSpatial.Resume();
                }
                if (Ship.State == SoundState.Paused)
                {
                    Ship.Volume = SoundVolume;
                    Ship.Resume();
                }
                if (MonsterBreath.State == SoundState.Paused)
                {
                    MonsterBreath.Volume = SoundVolume;
                    MonsterBreath.Resume();
                }
                if (BossExplosion.State == SoundState.Paused)
                {
                    BossExplosion.Volume = SoundVolume;
                    BossExplosion.Resume();
                }
                // Music resumes only when a song is set and MediaPlayer reports Paused, so stopped
                // music stays stopped.
                if (BackgroundMusic != null && MediaPlayer.State == MediaState.Paused)
                {
                    MediaPlayer.Volume = MusicVolume;
                    MediaPlayer.Resume();
                }
            }
            catch (Exception) { }
            // Placed outside the try, so the voice resumes even if an effect above threw.
            ResumeVoice();
        }
        /// <summary> 
        /// Handle the sounds and musics of the screen
        /// </summary>
        /// <param name="gameState"></param>
        /// <param name="menuManager"></param>
        /// <param name="gameManager"></param>
        public void MusicUpdate(GameState gameState, MenuManager menuManager, GameManager gameManager)
        {

            // Reads the static GameState.State. Any state outside the eleven listed here only
            // makes sure some music runs, starting the repeating main theme when BackgroundMusic
            // is null.
            if (GameState.State != GameState.STATE_IN_GAME &&
                GameState.State != GameState.STATE_PAUSE &&
                GameState.State != GameState.STATE_INTRO &&
                GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO &&
                GameState.State != GameState.STATE_MAIN_TITLE &&
                GameState.State != GameState.STATE_GAME_OVER &&
                GameState.State != GameState.STATE_STAGE_CLEAR &&
                GameState.State != GameState.STATE_SOUNDTRACKS_MENU &&
                GameState.State != GameState.STATE_DEMO_VIDEO &&
                GameState.State != GameState.STATE_END_GAME &&
                GameState.State != GameState.STATE_OPTIONS)
            {
                if (BackgroundMusic == null)
                {
                    ReinitBackgroundMusic("MainTheme");
                }
            }
            else if (GameState.State == GameState.STATE_MAIN_MENU)
            {
                if (BackgroundMusic == null)
                {
                    ReinitBackgroundMusic("MainTheme");
                }
            }
            else if (GameState.State == GameState.STATE_MAIN_TITLE)
            {
                // The title screen has no song; instead it runs the black-hole effect, restarting
                // it whenever it is stopped or paused.
                StopMusic();
                try
                {
                    if (BlackHoleSound.State == SoundState.Stopped ||
                           BlackHoleSound.State == SoundState.Paused)
                    {
                        BlackHoleSound.Volume = SoundVolume;
                        BlackHoleSound.Play();
                    }
                }
                catch (Exception) { }
            }
            else if (GameState.State == GameState.STATE_IN_GAME)
            {
                // Once EnemyTimer reaches 0, outside COLOR_REFLEX mode, the intro loops are
                // stopped; this repeats on each call while the timer stays at 0.
                if (gameManager.EnemyTimer >= 0 && gameManager.gameMode.current != GameMode.COLOR_REFLEX && gameManager.EnemyTimer == 0)
                {
                    try
                    {
                        BlackHoleSound.Stop();
                        Ship.Stop();
                    }
                    catch (Exception) { }
                }
            }
            else if (GameState.State == GameState.STATE_PAUSE)
            {
                // Pauses, rather than stops, each long effect that is playing, so ResumePause can
                // continue it from the same point.
                if (BlackHoleSound.State == SoundState.Playing)
                {
                    BlackHoleSound.Pause();
                }
                if (DroneSpatial.State == SoundState.Playing)
                {
                    DroneSpatial.Pause();
                }
                if (Ship.State == SoundState.Playing)
                {
                    Ship.Pause();
                }
                if (BossExplosion.State == SoundState.Playing)
                {
                    BossExplosion.Pause();
                }
                if (MonsterBreath.State == SoundState.Playing)
                {
                    MonsterBreath.Pause();
                }
                // Volume is zeroed before pausing; ResumePause restores MusicVolume.
                MediaPlayer.Volume = 0.00f;
                MediaPlayer.Pause();
                // The voice is paused along with everything else and is picked up again by
                // ResumeVoice inside ResumePause.
                PauseVoice();
            }
        }

        public void PlayIntroMapSounds()
        {
            try
            {
                // Both branches end with the loop starting from its beginning. A stopped effect
                // plays at its last set volume, while a playing or paused one is stopped and
                // replayed at SoundVolume.
                if (BlackHoleSound.State == SoundState.Stopped)
                    BlackHoleSound.Play();
                else
                {
                    BlackHoleSound.Stop();
                    BlackHoleSound.Volume = SoundVolume;
                    BlackHoleSound.Play();
                }
                if (Ship.State == SoundState.Stopped)
                    Ship.Play();
                else
                {
                    Ship.Stop();
                    Ship.Volume = SoundVolume;
                    Ship.Play();
                }
            }
            catch (Exception) { }
        }

        // stop the background music
        public void stopBackgroundMusic()
        {
            try
            {
                if (BackgroundMusic != null)
                {
                    if (MediaPlayer.State == MediaState.Paused || MediaPlayer.State == MediaState.Playing)
                    {
                        // MusicVolume is restored before stopping, so music stopped while paused
                        // at volume zero will not start silent later.
                        MediaPlayer.Volume = MusicVolume;
                        MediaPlayer.Stop();
                    }
                }
                // Cleared even when nothing was playing. This makes MusicUpdate see null and
                // restart the main theme in states outside its list.
                BackgroundMusic = null;
                currentSongName = "";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Plain alias for stopBackgroundMusic.
        /// </summary>
        public void StopMusic()
        {
            //stop background music
            stopBackgroundMusic();
        }

        // pause the background music
        public void PauseMusic(GameManager gameManager)
        {
            try
            {
                // Pauses only while music is actually playing; the gameManager argument is not
                // read.
                if (BackgroundMusic != null && MediaPlayer.State == MediaState.Playing)
                {
                    // Zero volume here pairs with UnpauseMusic and ResumePause, both of which set
                    // MusicVolume back.
                    MediaPlayer.Volume = 0.00f;
                    MediaPlayer.Pause();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Input to setMusic, written by ReinitBackgroundMusic and ReinitBackgroundMusicNoRepeat
        /// just before the call.
        /// </summary>
        public string songName = "";
        /// <summary>
        /// Name of the last song sent to setMusic; stopBackgroundMusic resets it to "".
        /// </summary>
        public string currentSongName = "";

        /// <summary>
        /// Launch the music song
        /// </summary>
        /// <param name="repeat">repeat the music forever</param>
        public void setMusic(bool repeat)
        {
            try
            {
                // Plays the song named by songName. The current track is stopped first so the new
                // one starts cleanly, and any failure is swallowed.
                if (BackgroundMusic != null)
                {
                    if (MediaPlayer.State == MediaState.Paused || MediaPlayer.State == MediaState.Playing)
                    {
                        MediaPlayer.Stop();
                    }
                }

                // Exact, case-sensitive name match. A name that matches none of these branches
                // leaves BackgroundMusic unchanged.
                if (songName == "Conviction")
                {
                    BackgroundMusic = Conviction;
                }
                else if (songName == "ISeeTheLight")
                {
                    BackgroundMusic = ISeeTheLight;
                }
                else if (songName == "MainTheme")
                {
                    BackgroundMusic = MainTheme;
                }
                else if (songName == "MainThemeEnd")
                {
                    BackgroundMusic = MainThemeEnd;
                }
                else if (songName == "MainThemeLaunched")
                {
                    BackgroundMusic = MainThemeLaunched;
                }
                else if (songName == "MusicBosses")
                {
                    BackgroundMusic = MusicBosses;
                }
                else if (songName == "MysteriousPlace")
                {
                    BackgroundMusic = MysteriousPlace;
                }
                else if (songName == "Racing")
                {
                    BackgroundMusic = Racing;
                }
                else if (songName == "RocknRollDestruction")
                {
                    BackgroundMusic = RocknRollDestruction;
                }
                else if (songName == "StressZone")
                {
                    BackgroundMusic = StressZone;
                }
                else if (songName == "TheHeroOfTheSituation")
                {
                    BackgroundMusic = TheHeroOfTheSituation;
                }
                else if (songName == "TheSpaceStation")
                {
                    BackgroundMusic = TheSpaceStation;
                }
                else if (songName == "ClassicalAttack01")
                {
                    BackgroundMusic = ClassicalAttack01;
                }
                else if (songName == "BackToTheLight")
                {
                    BackgroundMusic = BackToTheLight;
                }
                else if (songName == "BackToTheSea")
                {
                    BackgroundMusic = BackToTheSea;
                }

                // Recorded whether or not the name matched a branch.
                currentSongName = songName;

                // Repeat mode and MusicVolume are applied before Play, so the new song starts at
                // the configured level.
                MediaPlayer.IsRepeating = repeat;
                MediaPlayer.Volume = MusicVolume;
                MediaPlayer.Play(BackgroundMusic);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Restart the sound
        /// </summary>
        public void ReinitBackgroundMusic(string str)
        {
            // Repeating variant: stores the name, then plays it looped through setMusic.
            songName = str;
            setMusic(true);
        }

        /// <summary>
        /// Restart the sound
        /// </summary>
        public void ReinitBackgroundMusicNoRepeat(string str)
        {
            // Non-repeating variant: the song plays once and then MediaPlayer stops.
            songName = str;
            setMusic(false);
        }

        /// <summary>
        /// Handle the game over musics and sounds when you are in big trouble
        /// Just pause the background music and play the game over track
        /// </summary>
        public void StopMusicToGameOverSound()
        {
            try
            {
                //stop background music
                if (BackgroundMusic != null && MediaPlayer.State == MediaState.Playing)
                {
                    // Pausing, not stopping, leaves the track resumable by UnpauseMusic or
                    // ResumePause, which reapply MusicVolume.
                    MediaPlayer.Volume = 0.00f;
                    MediaPlayer.Pause();
                }
            }
            catch (Exception) { }

            // play game over music
            PlaySound(CoilSound);

            // CoilSound and GameOverSound are not pooled, so both go through
            // playSoundEffectInstance and restart if they were already playing.
            PlaySound(GameOverSound);

            // Any dialogue is cut off once the game-over cues have started.
            StopVoice();
        }

        /// <summary>
        /// Handle the stage clear musics and sounds
        /// </summary>
        public void UnpauseMusic()
        {
            // unpause background music
            try
            {
                // Music resumes only from Paused, at MusicVolume; a stopped track is not
                // restarted. CoilSound plays in either case.
                if (BackgroundMusic != null)
                {
                    if (MediaPlayer.State == MediaState.Paused)
                    {
                        MediaPlayer.Volume = MusicVolume;
                        MediaPlayer.Resume();
                    }
                }
            }
            catch (Exception) { }
            // play win music
            PlaySound(CoilSound);
        }

        /// <summary>
        /// Handle the stage clear musics and sounds
        /// </summary>
        public void StopMusicToWinMusic(GameManager gameManager)
        {
            // play background music
            ReinitBackgroundMusic("MainThemeLaunched");

            // Voice is stopped after the new song has been started; the gameManager argument is
            // not read.
            StopVoice();
        }
    }
}
