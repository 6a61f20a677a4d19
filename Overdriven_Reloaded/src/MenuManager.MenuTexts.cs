/*
 * Builds the text and colours of the shared Lines entries and sets MaxChoice for whichever menu
 * GameState.State names, and draws the animated stripes, trait sprites and scrolling arrows behind
 * the menus. setMenuTexts branches on the static state and rewrites Lines[1..MaxChoice], usually
 * blanking Lines[0]. The achievements branch reads iPage and Choice, and the title branch reads
 * gameTime. drawBarsAndArrows widens or narrows AugmentBlackBars in steps of 150 and draws the
 * sprites and moves arrowPlaces only once the stripe spans the full width. Both methods change
 * MenuManager fields in place, and the step sizes and the title timer assume they are called
 * repeatedly.
 */
using System;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
	public partial class MenuManager
	{
		/// <summary>
		/// Picks the branch from the static GameState.State. Each branch sets MaxChoice and the
		/// Str, Unselected and Selected values of the lines it shows; a state with no branch leaves
		/// every line and MaxChoice as they were.
		/// </summary>
		public void setMenuTexts(GameState gameState, SavesAndAchievements savesAndAchievements, SoundManager soundManager, GameManager gameManager, GameTime gameTime)
		{
			// Story stage select has 7 base stages, and 3 more when the DLC1 flag is set, for 10
			// in all.
			if (GameState.State == GameState.STATE_STORY_GAME_MENU)
			{
				MaxChoice = 7;
				resetWorldText();
				if (SavesAndAchievements.DLC1)
				{
					MaxChoice += 3;
				}
				_ = SavesAndAchievements.DLC2;
				// More than 7 stages switch to the smaller font and the DLC text position so the
				// longer list fits; for example, DLC1 set gives MaxChoice 10, spriteFontLittle and
				// vArcadeMenuTextDLC.
				if (MaxChoice > 7)
				{
					StoryModeSpriteFont = Overdriven.spriteFontLittle;
					vArcadeMenuText = vArcadeMenuTextDLC;
				}
				else
				{
					StoryModeSpriteFont = Overdriven.spriteFontMenu;
					vArcadeMenuText = vArcadeMenuTextOrig;
				}
				// Stage i is checked through gameManager.CorrespondingWorld[i], which maps the
				// menu position to the StageIsUnlocked index. A locked stage shows "???" in gray
				// and turns red when highlighted.
				for (int i = 1; i <= MaxChoice; i++)
				{
					// In demo mode only stage 1 is offered, whatever the save data holds.
					if (DemoMode)
					{
						if (i == 1)
						{
							Lines[i].Str = Strings.Stage_ + i;
							Lines[i].Unselected = Color.White;
							Lines[i].Selected = SelectedColor;
						}
						else
						{
							Lines[i].Str = "???";
							Lines[i].Unselected = Color.Gray;
							Lines[i].Selected = Color.Red;
						}
					}
					else if (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[i]])
					{
						Lines[i].Str = Strings.Stage_ + i;
						Lines[i].Unselected = Color.White;
						Lines[i].Selected = SelectedColor;
					}
					else
					{
						Lines[i].Str = "???";
						Lines[i].Unselected = Color.Gray;
						Lines[i].Selected = Color.Red;
					}
				}
				return;
			}
			if (GameState.State == GameState.STATE_CHALLENGES)
			{
				for (int j = 1; j <= MaxChoice; j++)
				{
					Lines[j].Selected = SelectedColor;
				}
				MaxChoice = 7;
				Lines[0].Str = "";
				// Challenge n is unlocked by StageIsUnlocked[n + 1], so challenge 1 needs entry 2
				// and challenge 6 needs entry 7. Challenge 7 depends on the END_OF_THE_UNIVERSE
				// achievement instead.
				if (savesAndAchievements.StageIsUnlocked[2])
				{
					Lines[1].Str = Strings.Challenge_1;
					Lines[1].Unselected = Color.White;
				}
				else
				{
					Lines[1].Str = Strings.Locked;
					Lines[1].Unselected = Color.Gray;
				}
				if (savesAndAchievements.StageIsUnlocked[3])
				{
					Lines[2].Str = Strings.Challenge_2;
					Lines[2].Unselected = Color.White;
				}
				else
				{
					Lines[2].Str = Strings.Locked;
					Lines[2].Unselected = Color.Gray;
				}
				if (savesAndAchievements.StageIsUnlocked[4])
				{
					Lines[3].Str = Strings.Challenge_3;
					Lines[3].Unselected = Color.White;
				}
				else
				{
					Lines[3].Str = Strings.Locked;
					Lines[3].Unselected = Color.Gray;
				}
				if (savesAndAchievements.StageIsUnlocked[5])
				{
					Lines[4].Str = Strings.Challenge_4;
					Lines[4].Unselected = Color.White;
				}
				else
				{
					Lines[4].Str = Strings.Locked;
					Lines[4].Unselected = Color.Gray;
				}
				if (savesAndAchievements.StageIsUnlocked[6])
				{
					Lines[5].Str = Strings.Challenge_5;
					Lines[5].Unselected = Color.White;
				}
				else
				{
					Lines[5].Str = Strings.Locked;
					Lines[5].Unselected = Color.Gray;
				}
				if (savesAndAchievements.StageIsUnlocked[7])
				{
					Lines[6].Str = Strings.Challenge_6;
					Lines[6].Unselected = Color.White;
				}
				else
				{
					Lines[6].Str = Strings.Locked;
					Lines[6].Unselected = Color.Gray;
				}
				if (savesAndAchievements.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE])
				{
					Lines[7].Str = Strings.Challenge_7;
					Lines[7].Unselected = Color.White;
				}
				else
				{
					Lines[7].Str = Strings.Locked;
					Lines[7].Unselected = Color.Gray;
				}
				Lines[8].Str = Strings.Added_Credits_Manic;
			}
			else if (GameState.State == GameState.STATE_PAUSE)
			{
				// The pause menu has four fixed entries, all white.
				MaxChoice = 4;
				for (int k = 1; k <= MaxChoice; k++)
				{
					Lines[k].Unselected = Color.White;
					Lines[k].Selected = SelectedColor;
				}
				Lines[0].Str = "";
				Lines[1].Str = Strings.Resume;
				Lines[2].Str = Strings.Options;
				Lines[3].Str = Strings.Disconnect_Player;
				Lines[4].Str = Strings.Quit;
			}
			else if (GameState.State == GameState.STATE_ACHIEVEMENTS)
			{
				// Page 1 lists 20 achievements and page 2 lists 14; any other iPage keeps the
				// previous MaxChoice.
				if (iPage == 1)
				{
					MaxChoice = 20;
				}
				else if (iPage == 2)
				{
					MaxChoice = 14;
				}
				for (int l = 1; l <= MaxChoice; l++)
				{
					Lines[l].Unselected = Color.White;
					Lines[l].Selected = SelectedColor;
				}
				// Only the description of the highlighted Choice is produced here, and the line
				// strings are left alone. Because the description is rewritten on each call, it
				// follows the cursor, and a Choice outside the page's range keeps the last
				// description.
				if (iPage == 1)
				{
					if (Choice == 1)
					{
						sAchievmentsDescription = "Finish The Story Mode";
					}
					else if (Choice == 2)
					{
						sAchievmentsDescription = "1st Challenge";
					}
					else if (Choice == 3)
					{
						sAchievmentsDescription = "2nd Challenge";
					}
					else if (Choice == 4)
					{
						sAchievmentsDescription = "3rd Challenge";
					}
					else if (Choice == 5)
					{
						sAchievmentsDescription = "4th Challenge";
					}
					else if (Choice == 6)
					{
						sAchievmentsDescription = "5th Challenge";
					}
					else if (Choice == 7)
					{
						sAchievmentsDescription = "6th Challenge";
					}
					else if (Choice == 8)
					{
						sAchievmentsDescription = "7th Challenge";
					}
					else if (Choice == 9)
					{
						sAchievmentsDescription = "Find The 7 Secret Cows";
					}
					else if (Choice == 10)
					{
						sAchievmentsDescription = "Collect 15 Alien Artifacts";
					}
					else if (Choice == 11)
					{
						sAchievmentsDescription = "Collect All The 35 Alien Artifacts";
					}
					else if (Choice == 12)
					{
						sAchievmentsDescription = "Finish The Stage 1 With at least Hard Difficulty";
					}
					else if (Choice == 13)
					{
						sAchievmentsDescription = "Finish The Stage 2 With at least Hard Difficulty";
					}
					else if (Choice == 14)
					{
						sAchievmentsDescription = "Finish The Stage 3 With at least Hard Difficulty";
					}
					else if (Choice == 15)
					{
						sAchievmentsDescription = "Finish The Stage 4 With at least Hard Difficulty";
					}
					else if (Choice == 16)
					{
						sAchievmentsDescription = "Finish The Stage 5 With at least Hard Difficulty";
					}
					else if (Choice == 17)
					{
						sAchievmentsDescription = "Finish The Stage 6 With at least Hard Difficulty";
					}
					else if (Choice == 18)
					{
						sAchievmentsDescription = "Finish The Stage 7 With at least Hard Difficulty";
					}
					else if (Choice == 19)
					{
						sAchievmentsDescription = "Finish All The Stages With at least Hard Difficulty";
					}
					else if (Choice == 20)
					{
						sAchievmentsDescription = "Complete All Challenges!";
					}
					return;
				}
				if (iPage != 2)
				{
					return;
				}
				// Page 2 covers the four Color Reflex packs, The Line score, the seven stages in
				// Nightmare difficulty, and full completion.
				if (Choice == 1)
				{
					sAchievmentsDescription = "resolve the 14 puzzles of Color Reflex 1";
				}
				else if (Choice == 2)
				{
					sAchievmentsDescription = "resolve the 14 puzzles of Color Reflex 2";
				}
				else if (Choice == 3)
				{
					sAchievmentsDescription = "resolve the 14 puzzles of Color Reflex 3";
				}
				else if (Choice == 4)
				{
					sAchievmentsDescription = "resolve the 14 puzzles of Color Reflex 4";
				}
				else if (Choice == 5)
				{
					sAchievmentsDescription = "The Line - Make at least a SCORE of 50 000 000 pts ";
				}
				else if (Choice == 6)
				{
					sAchievmentsDescription = "Finish The Stage 1 In Nightmare Difficulty";
				}
				else if (Choice == 7)
				{
					sAchievmentsDescription = "Finish The Stage 2 In Nightmare Difficulty";
				}
				else if (Choice == 8)
				{
					sAchievmentsDescription = "Finish The Stage 3 In Nightmare Difficulty";
				}
				else if (Choice == 9)
				{
					sAchievmentsDescription = "Finish The Stage 4 In Nightmare Difficulty";
				}
				else if (Choice == 10)
				{
					sAchievmentsDescription = "Finish The Stage 5 In Nightmare Difficulty";
				}
				else if (Choice == 11)
				{
					sAchievmentsDescription = "Finish The Stage 6 In Nightmare Difficulty";
				}
				else if (Choice == 12)
				{
					sAchievmentsDescription = "Finish The Stage 7 In Nightmare Difficulty";
				}
				else if (Choice == 13)
				{
					sAchievmentsDescription = "Finish All Stages In Nightmare Difficulty";
				}
				else if (Choice == 14)
				{
					sAchievmentsDescription = "Complete all the achievements of the game";
				}
			}
			else if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
			{
				MaxChoice = (SavesAndAchievements.DLC1 ? 15 : 12);
				if (iPage == 1)
				{
					Lines[0].Str = "";
					Lines[1].Str = "Overdriven Main Theme";
					Lines[2].Str = "The Space Station";
					Lines[3].Str = "Conviction";
					Lines[4].Str = "The Hero Of The Situation";
					Lines[5].Str = "Mysterious Place";
					Lines[6].Str = "Rock'n'Roll Destruction";
					Lines[7].Str = "I See The Light";
					Lines[8].Str = "Stress Zone";
					Lines[9].Str = "Bosses Theme";
					Lines[10].Str = "Asteroids Rush Theme";
					Lines[11].Str = "Main Theme - The End";
					Lines[12].Str = "Main Theme - Stage Clear";
					Lines[13].Str = "Classical Attack 01";
					Lines[14].Str = "Back To The Light";
					Lines[15].Str = "Back To The Sea";
					for (int m = 1; m <= MaxChoice; m++)
					{
						Lines[m].Unselected = Color.White;
						Lines[m].Selected = SelectedColor;
					}
				}
			}
			else if (GameState.State == GameState.STATE_OPTIONS)
			{
				// The options menu has eight entries, all first reset to white.
				MaxChoice = 8;
				try
				{
					for (int n = 1; n <= MaxChoice; n++)
					{
						Lines[n].Unselected = Color.White;
						Lines[n].Selected = SelectedColor;
					}
					Lines[0].Str = "";
					Lines[1].Str = Strings.Help_And_Controls;
					// Toggles show their state in both text and colour, with gray meaning off.
					if (gameManager.EnableMusic)
					{
						Lines[2].Str = Strings.Music_On;
						Lines[2].Unselected = Color.White;
					}
					else if (!gameManager.EnableMusic)
					{
						Lines[2].Str = Strings.Music_Off;
						Lines[2].Unselected = Color.Gray;
					}
					if (gameManager.DialogsOff)
					{
						Lines[3].Str = Strings.Dialogs_Off;
						Lines[3].Unselected = Color.Gray;
					}
					else
					{
						Lines[3].Str = Strings.Dialogs_On;
						Lines[3].Unselected = Color.White;
					}
					Lines[5].Str = Strings.Interface;
					Lines[6].Str = Strings.Credits;
					Lines[4].Str = Strings.Language + " = " + CultureInfo.CurrentCulture.EnglishName;
					Lines[7].Str = Strings.Screen_Resolutions;
					// Reads this class's gamePadManager field rather than a parameter.
					if (gamePadManager.PS_Button_Layout)
					{
						Lines[8].Str = Strings.PS_Buttons_Layout_On;
					}
					else
					{
						Lines[8].Str = Strings.PS_Buttons_Layout_Off;
					}
				}
				catch (Exception)
				{
				}
			}
			else if (GameState.State == GameState.STATE_INTERFACE_OPTIONS)
			{
				MaxChoice = 5;
				for (int num = 1; num < MaxChoice; num++)
				{
					Lines[num].Unselected = Color.White;
					Lines[num].Selected = SelectedColor;
				}
				Lines[0].Str = "";
				if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
				{
					Lines[1].Str = Strings.Bosses_Health_Bar_Place + " : " + Strings.Bottom;
				}
				else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Top)
				{
					Lines[1].Str = Strings.Bosses_Health_Bar_Place + " : " + Strings.Top;
				}
				else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
				{
					Lines[1].Str = Strings.Bosses_Health_Bar_Place + " : " + Strings.Right;
				}
				else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Left)
				{
					Lines[1].Str = Strings.Bosses_Health_Bar_Place + " : " + Strings.Left;
				}
				if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.NONE)
				{
					Lines[2].Str = Strings.Score_to_beat_none;
				}
				else if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.BEST)
				{
					Lines[2].Str = Strings.Score_to_beat_global_best;
				}
				else if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.FRIENDS)
				{
					Lines[2].Str = Strings.Score_to_beat_friends;
				}
				if (gameManager.tvMask)
				{
					Lines[3].Str = Strings.Tv_Mask_On;
					Lines[3].Unselected = Color.White;
				}
				else if (!gameManager.tvMask)
				{
					Lines[3].Str = Strings.Tv_Mask_Off;
					Lines[3].Unselected = Color.Gray;
				}
				if (gameManager.EnableInterlace)
				{
					Lines[4].Str = Strings.Scanlines_on;
					Lines[4].Unselected = Color.White;
				}
				else if (!gameManager.EnableInterlace)
				{
					Lines[4].Str = Strings.Scanlines_off;
					Lines[4].Unselected = Color.Gray;
				}
				if (gameManager.InterlacesLevel == 1)
				{
					Lines[5].Str = Strings.Scanlines_Level_Low;
					if (gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.White;
					}
					else if (!gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.Gray;
					}
				}
				else if (gameManager.InterlacesLevel == 2)
				{
					Lines[5].Str = Strings.Scanlines_Level_Medium;
					if (gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.White;
					}
					else if (!gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.Gray;
					}
				}
				else if (gameManager.InterlacesLevel == 3)
				{
					Lines[5].Str = Strings.Scanlines_Level_High;
					if (gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.White;
					}
					else if (!gameManager.EnableInterlace)
					{
						Lines[5].Unselected = Color.Gray;
					}
				}
			}
			else
			{
				if (GameState.State == GameState.STATE_SCREEN_RESOLUTIONS)
				{
					// The resolution screen returns at once and leaves its lines unchanged.
					return;
				}
				if (GameState.State == GameState.STATE_MAIN_TITLE)
				{
					// Only the Milliseconds component (0 to 999) of the elapsed time is added, so
					// a 16.6 ms frame adds 16. After 20 seconds of accumulated time, that is 20000
					// ms, the state switches to the demo video, the thunder effect and two sounds
					// start, and the timer resets.
					float milliseconds = gameTime.ElapsedGameTime.Milliseconds;
					DemoVideoTimer += milliseconds;
					if (DemoVideoTimer / 1000f >= 20f)
					{
						GameState.State = GameState.STATE_DEMO_VIDEO;
						Thunder.Activate(0);
						soundManager.PlaySound(soundManager.StormSound[0]);
						soundManager.PlaySound(soundManager.BlackHoleSound);
						DemoVideoTimer = 0f;
					}
					return;
				}
				if (GameState.State == GameState.STATE_MINIGAMES_MENU)
				{
					for (int num2 = 0; num2 <= MaxChoice; num2++)
					{
						Lines[num2].Unselected = Color.White;
						Lines[num2].Selected = SelectedColor;
						Lines[num2].Str = "";
					}
					MaxChoice = 7;
					// Boss Rush stays gray, and red when highlighted, until the
					// END_OF_THE_UNIVERSE achievement is earned.
					if (!savesAndAchievements.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE])
					{
						Lines[7].Unselected = Color.Gray;
						Lines[7].Selected = Color.Red;
					}
					Lines[1].Str = Strings.Challenges;
					Lines[2].Str = Strings.The_Line;
					Lines[3].Str = Strings.Color_Reflex + " 1";
					Lines[4].Str = Strings.Color_Reflex + " 2";
					Lines[5].Str = Strings.Color_Reflex + " 3";
					Lines[6].Str = Strings.Color_Reflex + " 4";
					Lines[7].Str = Strings.Boss_Rush;
					return;
				}
				if (GameState.State == GameState.STATE_COLOR_REFLEX_1)
				{
					// Each Color Reflex pack shows 14 maps. Pack p's line i shows map i + 14 × (p
					// − 1) and checks PuzzleMap at that same index; pack 1 covers maps 1 to 14.
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num3 = 1; num3 <= MaxChoice; num3++)
					{
						Lines[num3].Unselected = Color.White;
						Lines[num3].Selected = SelectedColor;
						Lines[num3].Str = Strings.Map + " " + num3;
					}
					// Map 1 of a pack is never grayed. From map 2 on, a map is grayed if PuzzleMap
					// marks it locked, or in demo mode beyond the second line. Locked maps keep
					// SelectedColor, unlike locked stages, which turn red.
					for (int num4 = 2; num4 <= MaxChoice; num4++)
					{
						if ((DemoMode && num4 > 2) || !savesAndAchievements.PuzzleMap[num4])
						{
							Lines[num4].Unselected = Color.Gray;
							Lines[num4].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_COLOR_REFLEX_2)
				{
					// Pack 2 is offset by 14 and covers maps 15 to 28.
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num5 = 1; num5 <= MaxChoice; num5++)
					{
						Lines[num5].Unselected = Color.White;
						Lines[num5].Selected = SelectedColor;
						Lines[num5].Str = Strings.Map + " " + (num5 + 14);
					}
					for (int num6 = 2; num6 <= MaxChoice; num6++)
					{
						if ((DemoMode && num6 > 2) || !savesAndAchievements.PuzzleMap[num6 + 14])
						{
							Lines[num6].Unselected = Color.Gray;
							Lines[num6].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_COLOR_REFLEX_3)
				{
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num7 = 1; num7 <= MaxChoice; num7++)
					{
						Lines[num7].Unselected = Color.White;
						Lines[num7].Selected = SelectedColor;
						Lines[num7].Str = Strings.Map + " " + (num7 + 14 + 14);
					}
					for (int num8 = 2; num8 <= MaxChoice; num8++)
					{
						if ((DemoMode && num8 > 2) || !savesAndAchievements.PuzzleMap[num8 + 14 + 14])
						{
							Lines[num8].Unselected = Color.Gray;
							Lines[num8].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_COLOR_REFLEX_4)
				{
					// Pack 4 is offset by 42 and covers maps 43 to 56.
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num9 = 1; num9 <= MaxChoice; num9++)
					{
						Lines[num9].Unselected = Color.White;
						Lines[num9].Selected = SelectedColor;
						Lines[num9].Str = Strings.Map + " " + (num9 + 14 + 14 + 14);
					}
					for (int num10 = 2; num10 <= MaxChoice; num10++)
					{
						if ((DemoMode && num10 > 2) || !savesAndAchievements.PuzzleMap[num10 + 14 + 14 + 14])
						{
							Lines[num10].Unselected = Color.Gray;
							Lines[num10].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_COLOR_REFLEX_5)
				{
					// Pack 5 is offset by 56 and covers maps 57 to 70.
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num11 = 1; num11 <= MaxChoice; num11++)
					{
						Lines[num11].Unselected = Color.White;
						Lines[num11].Selected = SelectedColor;
						Lines[num11].Str = Strings.Map + " " + (num11 + 14 + 14 + 14 + 14);
					}
					for (int num12 = 2; num12 <= MaxChoice; num12++)
					{
						if ((DemoMode && num12 > 2) || !savesAndAchievements.PuzzleMap[num12 + 14 + 14 + 14 + 14])
						{
							Lines[num12].Unselected = Color.Gray;
							Lines[num12].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_COLOR_REFLEX_6)
				{
					// Pack 6 is offset by 70 and covers maps 71 to 84.
					MaxChoice = 14;
					Lines[0].Str = "";
					for (int num13 = 1; num13 <= MaxChoice; num13++)
					{
						Lines[num13].Unselected = Color.White;
						Lines[num13].Selected = SelectedColor;
						Lines[num13].Str = Strings.Map + " " + (num13 + 14 + 14 + 14 + 14 + 14);
					}
					for (int num14 = 2; num14 <= MaxChoice; num14++)
					{
						if ((DemoMode && num14 > 2) || !savesAndAchievements.PuzzleMap[num14 + 14 + 14 + 14 + 14 + 14])
						{
							Lines[num14].Unselected = Color.Gray;
							Lines[num14].Selected = SelectedColor;
						}
					}
				}
				else if (GameState.State == GameState.STATE_MAIN_MENU)
				{
					MaxChoice = 8;
					for (int num15 = 0; num15 <= MaxChoice; num15++)
					{
						Lines[num15].Unselected = Color.White;
						Lines[num15].Selected = SelectedColor;
						Lines[num15].Str = "";
					}
					Lines[1].Str = Strings.Story;
					Lines[2].Str = Strings.Arcade;
					Lines[3].Str = Strings.Manic;
					Lines[4].Str = Strings.Minigames;
					Lines[5].Str = Strings.Leaderboards;
					Lines[6].Str = Strings.Soundtracks;
					Lines[7].Str = Strings.Options;
					Lines[8].Str = Strings.Exit;
					// Demo mode grays Minigames and Soundtracks but leaves their highlight colour
					// unchanged.
					if (DemoMode)
					{
						Lines[4].Unselected = Color.Gray;
						Lines[6].Unselected = Color.Gray;
					}
				}
				else if (GameState.State == GameState.STATE_ONLINE_GAME)
				{
					MaxChoice = 2;
					for (int num16 = 0; num16 <= MaxChoice; num16++)
					{
						Lines[num16].Unselected = Color.White;
						Lines[num16].Selected = SelectedColor;
						Lines[num16].Str = "";
					}
					Lines[1].Str = "Create Session";
					Lines[2].Str = "Join Session";
				}
			}
		}

		/// <summary>
		/// Outside the title, credits and end-game states, AugmentBlackBars grows by 150 per call
		/// until it reaches the screen width; inside them it shrinks by 150 while above 0. For
		/// example, at width 1280 it goes 0, 150, …, 1200, 1350 and then stops.
		/// </summary>
		public void drawBarsAndArrows(SpriteBatch spriteBatch, GameState gameState, GameManager gameManager)
		{
			if (GameState.State != GameState.STATE_MAIN_TITLE && GameState.State != GameState.STATE_CREDITS_SOLO && GameState.State != GameState.STATE_CREDITS_END_GAME && GameState.State != GameState.STATE_END_GAME)
			{
				if (AugmentBlackBars < GameState.GameWidth)
				{
					AugmentBlackBars += 150;
				}
			}
			else if (AugmentBlackBars > 0)
			{
				AugmentBlackBars -= 150;
			}
			// Additive blending means the white-pixel stripes tinted with StripesColor brighten
			// what lies underneath instead of covering it.
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
			// The top stripe grows rightward from the left edge and is a quarter of the screen
			// high.
			drawerRectangle.X = 0;
			drawerRectangle.Y = 0;
			drawerRectangle.Width = AugmentBlackBars;
			drawerRectangle.Height = GameState.GameHeight / 4;
			spriteBatch.Draw(Overdriven.t2dWhitePixel, drawerRectangle, StripesColor);
			// The bottom stripe slides in from the right, starting at X = GameWidth −
			// AugmentBlackBars. Its Y is height minus 10% minus a tenth; at 720 pixels high that
			// gives 720 − 72 − 72 = 576, with a height of 180. Once the stripe is fully open, it
			// is pinned at X 0.
			if (GameState.GameWidth > AugmentBlackBars)
			{
				drawerRectangle.X = GameState.GameWidth - AugmentBlackBars;
				drawerRectangle.Y = GameState.GameHeight - GameState.GameHeight * 10 / 100 - GameState.GameHeight / 10;
				drawerRectangle.Width = GameState.GameWidth;
				drawerRectangle.Height = GameState.GameHeight / 4;
				spriteBatch.Draw(Overdriven.t2dWhitePixel, drawerRectangle, StripesColor);
			}
			else
			{
				drawerRectangle.X = 0;
				drawerRectangle.Y = GameState.GameHeight - GameState.GameHeight * 10 / 100 - GameState.GameHeight / 10;
				drawerRectangle.Width = GameState.GameWidth;
				drawerRectangle.Height = GameState.GameHeight / 4;
				spriteBatch.Draw(Overdriven.t2dWhitePixel, drawerRectangle, StripesColor);
			}
			// The trait sprites and arrows appear only once the stripes span the full width.
			if (AugmentBlackBars >= GameState.GameWidth)
			{
				spriteBatch.Draw(t2dTrait01, vMenuTrait01, TraitColor);
				spriteBatch.Draw(t2dTrait02, vMenuTrait02, TraitColor);
				// The arrow-moving loop sits inside the drawing loop, so each call advances every
				// arrow by 10 pixels times arrowPlaceLength; with 4 arrows that is 40 pixels. Past
				// GameWidth − 96, an arrow wraps to −96.
				for (int i = 0; i < arrowPlaceLength; i++)
				{
					spriteBatch.Draw(gameManager.ArrowEffectWarning, arrowPlaces[i], TraitColor);
					drawerRectangle.X = 0;
					drawerRectangle.Y = 0;
					// The source rectangle is the whole texture and the origin is its centre, so
					// each mirrored arrow is drawn flipped and centred on its position. The
					// forward arrows are drawn from their top-left corner.
					drawerRectangle.Width = gameManager.ArrowEffectWarning.Width;
					drawerRectangle.Height = gameManager.ArrowEffectWarning.Height;
					drawerVectorOrigin.X = gameManager.ArrowEffectWarning.Width / 2;
					drawerVectorOrigin.Y = gameManager.ArrowEffectWarning.Height / 2;
					for (int j = 0; j < arrowPlaceLength; j++)
					{
						arrowPlaces[j].X += 10;
						if (arrowPlaces[j].X >= (float)(GameState.GameWidth - 96))
						{
							arrowPlaces[j].X = -96f;
						}
						// The reversed copy mirrors X across the screen, so it moves right to left
						// as the original moves left to right.
						arrowPlacesReversed[j].X = GameState.GameWidth - arrowPlaces[j].X;
					}
					spriteBatch.Draw(gameManager.ArrowEffectWarning, arrowPlacesReversed[i], drawerRectangle, TraitColor, MathHelper.ToRadians(0f), drawerVectorOrigin, 1f, SpriteEffects.FlipHorizontally, 0f);
				}
			}
			// Ends the additive batch opened above, so later drawing starts a fresh batch.
			spriteBatch.End();
		}
	}
}
