using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace torrovo.Tests
{
    /// <summary>The main menu, level select, the trial lock, options, music and the pause.</summary>
    public class MenuTests
    {
        [Fact]
        public void TheMainMenuCarouselTurnsBothWaysAndExitEndsTheGame()
        {
            // Each turn must finish, with MenuTurnTimer back at 0, before the next push. Otherwise
            // the push could land mid-turn.
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                Assert.Equal(1, run.Game["SSStartSelectable"]);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Until(g => g["SSOptionsSelectable"] == 1 && g["SSStartOn"] == 0 && g["MenuTurnTimer"] == 0, 150, "Options");
                run.Stick(Pad.LeftY, Pad.Down);
                run.Until(g => g["SSStartSelectable"] == 1 && g["SSOptionsOn"] == 0 && g["MenuTurnTimer"] == 0, 150, "Start");
                run.Stick(Pad.LeftY, Pad.Down);
                run.Until(g => g["SSExitSelectable"] == 1 && g["SSStartOn"] == 0, 150, "Exit");
                Assert.Equal(0, run.Game["SSStartSelectable"]);
                // A on Exit ends the game, so the game's thread has finished and Ended is set by
                // the time Press returns.
                run.Press(Pad.A);
                Assert.True(run.Ended);
            }
        }

        [Fact]
        public void LevelSelectMovesTheFrameAndStartsAnOpenLevelWithItsTalkScreen()
        {
            using (GameRun run = new GameRun())
            {
                run.ToLevelSelect();
                // LastLevel is 11 when options open from level select, 12 from the main menu and
                // the level's number from a paused level, as the other tests check.
                run.Press(Pad.Start);
                Assert.Equal(1, run.Game["OptionsScreenOn"]);
                Assert.Equal(11, run.Game["LastLevel"]);
                run.Press(Pad.Start);
                Assert.Equal(1, run.Game["LevelSelectOn"]);

                // Card 7 is the second card of the second row: -22 + 296 * 1 = 274 across and 130
                // + 330 * 1 = 460 down. One push up moves a whole row, to 130.
                run.MoveToCard(7);
                Assert.Equal(274, run.Game["LSSelectCardHPos"]);
                Assert.Equal(460, run.Game["LSSelectCardVPos"]);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Until(g => g["LSMoveUp1"] == 0, 50, "the frame's step");
                Assert.Equal(130, run.Game["LSSelectCardVPos"]);

                // A on card 2, which is open in trial, must leave level select and show level 2's
                // talk screen first.
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["LevelSelectOn"]);
                Assert.Equal(1, run.Game["Level2"]);
                Assert.Equal(1, run.Game["TalkScreenL2On"]);
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["TalkScreenL2On"]);
                run.Until(g => g["LevelDelay"] == 5, 50, "play");
            }
        }

        [Fact]
        public void LockedLevelsShowTheCantBuyNoticeUntilTrialIsSwitchedOff()
        {
            using (GameRun run = new GameRun())
            {
                // In trial, levels 3 to 10 are locked, level 2 is not, and the locked overlay
                // shows.
                run.ToLevelSelect();
                for (int level = 3; level <= 10; level++)
                    Assert.Equal(1, run.Game["LockLevel" + level]);
                Assert.Equal(0, run.Game["LockLevel2"]);
                Assert.Equal(1, run.Game["LockedOverlayOn"]);

                // noticeFrames adds one for every update with NotAllowBuy set. A on locked card 3
                // must show the notice and leave Level3 off.
                int noticeFrames = 0;
                run.Game.AfterUpdate = g => noticeFrames += g["NotAllowBuy"];
                run.MoveToCard(3);
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["NotAllowBuy"]);
                Assert.Equal(0, run.Game["Level3"]);
                // A second press while the notice shows does not restart its 300 frames.
                run.Until(g => g["NotAllowBuy2"] >= 100, 300, "the notice's 100th frame");
                run.Press(Pad.A);
                run.Until(g => g["NotAllowBuy"] == 0, 400, "the end of the notice");
                // A second press at the notice's 100th frame leaves the total at 299 updates,
                // which a restart would have pushed higher.
                Assert.Equal(299, noticeFrames);

                // Switching trial off mid-run must unlock every card and hide the overlay within
                // two frames. The frame is still on card 3, so A then starts level 3.
                Guide.IsTrialMode = false;
                run.Wait(2);
                for (int level = 3; level <= 10; level++)
                    Assert.Equal(0, run.Game["LockLevel" + level]);
                Assert.Equal(0, run.Game["LockedOverlayOn"]);
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["Level3"]);
                Assert.Equal(1, run.Game["TalkScreenL3On"]);
            }
        }

        [Fact]
        public void BuyGameIsAnOptionsSlotOnlyInTrial()
        {
            using (GameRun run = new GameRun())
            {
                run.ToLevelSelect();
                run.Press(Pad.Start);
                // Options opened from level select start on slot 3. In trial, one push up reaches
                // slot 4, where A shows the same NotAllowBuy notice.
                Assert.Equal(3, run.Game["OptionsSSlot"]);
                run.Stick(Pad.LeftY, Pad.Up);
                Assert.Equal(4, run.Game["OptionsSSlot"]);
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["NotAllowBuy"]);

                // Out of trial, slot 4 is skipped both ways, so one push up from 3 reaches 5.
                Guide.IsTrialMode = false;
                run.Stick(Pad.LeftY, Pad.Down);
                Assert.Equal(3, run.Game["OptionsSSlot"]);
                run.Stick(Pad.LeftY, Pad.Up);
                Assert.Equal(5, run.Game["OptionsSSlot"]);
                run.Stick(Pad.LeftY, Pad.Down);
                Assert.Equal(3, run.Game["OptionsSSlot"]);
            }
        }

        [Fact]
        public void OptionsReturnResetCalibrateToggleMusicAndExit()
        {
            using (GameRun run = new GameRun())
            {
                run.ToLevelSelect();
                run.Press(Pad.Start);
                // A on slot 3 returns to the screen options came from.
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["OptionsScreenOn"]);
                Assert.Equal(1, run.Game["LevelSelectOn"]);

                // Slot 2 resets play state and goes to the main menu.
                run.Press(Pad.Start);
                // Slot 2 must reset level 7 to a score of 50 and a countdown of 4, and open the
                // main menu.
                run.Stick(Pad.LeftY, Pad.Down);
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["OptionsScreenOn"]);
                Assert.Equal(1, run.Game["MainScreenOn"]);
                Assert.Equal(50, run.Game["Level7Score"]);
                Assert.Equal(4, run.Game["Level7CountDown"]);

                // From the main menu's Options item; B returns to the main menu.
                run.Stick(Pad.LeftY, Pad.Up);
                // From the main menu's Options item, B returns to the main menu rather than to
                // level select.
                run.Until(g => g["SSOptionsSelectable"] == 1, 150, "Options");
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["OptionsScreenOn"]);
                Assert.Equal(12, run.Game["LastLevel"]);
                run.Press(Pad.B);
                Assert.Equal(1, run.Game["MainScreenOn"]);
                Assert.Equal(0, run.Game["OptionsScreenOn"]);

                // Slot 5 opens the calibration panel, whose Start comes back to options.
                run.Press(Pad.A);
                // Three pushes up must reach slot 5, the calibration panel.
                run.Stick(Pad.LeftY, Pad.Up);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Stick(Pad.LeftY, Pad.Up);
                Assert.Equal(5, run.Game["OptionsSSlot"]);
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["BBackOn"]);
                Assert.Equal(0, run.Game["OptionsScreenOn"]);
                run.Press(Pad.Start);
                Assert.Equal(1, run.Game["OptionsScreenOn"]);
                run.Until(g => g["StoragePauseOn"] == 0 && !(bool)g.Field("GameSaveRequested"), 300, "the end of the save");

                // Slot 6 turns music off and on again.
                run.Stick(Pad.LeftY, Pad.Up);
                // A on slot 6 must switch MusicOn off and leave MediaPlayer stopped, and a second
                // A switches it back on.
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["MusicOn"]);
                Assert.Equal(MediaState.Stopped, MediaPlayer.State);
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["MusicOn"]);

                // Slot 1 ends the game.
                for (int slot = 6; slot > 1; slot--)
                    run.Stick(Pad.LeftY, Pad.Down);
                Assert.Equal(1, run.Game["OptionsSSlot"]);
                run.Press(Pad.A);
                Assert.True(run.Ended);
            }
        }

        [Fact]
        public void MusicPlaysEverySongOnceBeforeAnySongAgain()
        {
            using (GameRun run = new GameRun())
            {
                // A song is recorded each time its MRemember flag goes from 0 to 1. before has six
                // entries so songs 1 to 5 index it directly.
                List<int> started = new List<int>();
                bool playing = false;
                int[] before = new int[6];
                run.Game.AfterUpdate = g =>
                {
                    for (int song = 1; song <= 5; song++)
                    {
                        if (g["MRemember" + song] == 1 && before[song] == 0)
                            started.Add(song);
                        before[song] = g["MRemember" + song];
                    }
                    // playing shows that MediaPlayer reached Playing at one or more updates.
                    playing |= MediaPlayer.State == MediaState.Playing;
                };
                run.ToMainMenu();
                run.Until(g => started.Count >= 6, 3000, "a sixth song");
                Assert.True(playing);
                // The first five starts, sorted, must be 1 to 5, so no song repeats before all
                // have played. The sixth start shows the cycle continues.
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, started.Take(5).OrderBy(song => song));
            }
        }

        [Fact]
        public void StartPausesALevelAndLeavingOptionsResumesIt()
        {
            using (GameRun run = new GameRun())
            {
                run.ToLevelSelect();
                // Card 1 is under the frame on entry, so two A presses open it and close its talk
                // screen. One pick is then made and revealed.
                run.Press(Pad.A);
                run.Press(Pad.A);
                run.Until(g => g["LevelDelay"] == 5, 50, "play");
                run.Press(Pad.A);
                run.Until(g => g["VaultMove"] == 50, 60, "the reveal");

                // Start mid-level must open options and turn Level1 off. B must resume level 1
                // where it stopped: one card taken, nine left, and the vaults still at the
                // reveal's 50.
                run.Press(Pad.Start);
                Assert.Equal(1, run.Game["OptionsScreenOn"]);
                Assert.Equal(0, run.Game["Level1"]);
                Assert.Equal(1, run.Game["LastLevel"]);
                run.Press(Pad.B);
                Assert.Equal(0, run.Game["OptionsScreenOn"]);
                Assert.Equal(1, run.Game["Level1"]);
                Assert.Equal(9, run.Game["CardsRemaining"]);
                Assert.Equal(1, run.Game["TotalCards"]);
                Assert.Equal(50, run.Game["VaultMove"]);
            }
        }
    }
}
