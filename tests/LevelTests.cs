/*
 * Plays levels of the real game with GameRun's virtual pad and checks the game's own fields
 * against the scoring each level should follow. Each test builds a GameRun, walks to level select
 * and enters a level through StartLevel. It then either steps frame by frame or adds an
 * AfterUpdate check that runs on the game's thread after each update. PlayGaugeLevel and
 * PlayPyramidLevel keep the previous update's score in their closures, so each check is added
 * after the level starts and removed before the next level. Trial is switched off wherever a card
 * past 2 is played, and speed is raised for levels timed in game seconds.
 */
using System;
using Xunit;

namespace torrovo.Tests
{
    /// <summary>The card levels, the gauge levels 7 and 8, the pyramid of level 9, the lottery of level 10, and the results.</summary>
    public class LevelTests
    {
        /// <summary>From level select, over a card, to the level's play: A on the card, A on its talk screen.</summary>
        static void StartLevel(GameRun run, int card)
        {
            // The first A on the card must set Level{card}, and the second must close that level's
            // talk screen. A locked card fails the first assertion. A field name built from a card
            // without such a field fails inside TestGame's reflection.
            run.MoveToCard(card);
            run.Press(Pad.A);
            Assert.Equal(1, run.Game["Level" + card]);
            run.Press(Pad.A);
            Assert.Equal(0, run.Game["TalkScreenL" + card + "On"]);
        }

        [Fact]
        public void TenPicksOfACardLevelGiveTheAccuracy()
        {
            using (GameRun run = new GameRun())
            {
                run.ToLevelSelect();
                StartLevel(run, 1);
                // Play begins when LevelDelay reaches 5. Five more frames pass, and RealAccuracy
                // must still be zero before the first pick.
                run.Until(g => g["LevelDelay"] == 5, 50, "play");
                run.Wait(5);
                Assert.Equal(0, run.Game["RealAccuracy"]);

                // The test predicts the game's count: a pick counts as correct when VaultCard,
                // read before A, equals the index of the vault under the cursor.
                int correct = 0;
                for (int pick = 1; pick <= 10; pick++)
                {
                    // Picks 1 to 5 take the first vault (index 0), then the cursor moves to the second.
                    if (pick == 6)
                    {
                        // One push right moves the cursor to the second vault, at 965 across, so
                        // picks 6 to 10 are compared with index 1.
                        run.Stick(Pad.LeftX, Pad.Right);
                        Assert.Equal(965, run.Game["SelectHPos"]);
                    }
                    if (run.Game["VaultCard"] == (pick <= 5 ? 0 : 1))
                        correct++;
                    // Each A takes one card, so TotalCards equals the pick and CardsRemaining
                    // counts down from 10.
                    run.Press(Pad.A);
                    Assert.Equal(pick, run.Game["TotalCards"]);
                    Assert.Equal(10 - pick, run.Game["CardsRemaining"]);
                    // After the reveal, CorrectCards, a double, must equal the test's count.
                    // RealAccuracy must equal the rounded percentage: 2 correct of 3 picks gives
                    // 66.67, which Convert.ToInt32 rounds to 67.
                    run.Until(g => g["VaultMove"] == 50, 60, "the reveal");
                    Assert.Equal(correct, (double)run.Game.Field("CorrectCards"));
                    Assert.Equal(Convert.ToInt32(correct * 100.0 / pick), run.Game["RealAccuracy"]);
                    if (pick < 10)
                    {
                        // A on a reveal sends the vaults back to 350 for the next pick. After the
                        // tenth reveal, the A below ends the level instead.
                        run.Press(Pad.A);
                        Assert.Equal(350, run.Game["VaultMove"]);
                    }
                }

                run.Press(Pad.A);
                Assert.Equal(1, run.Game["FinishedLevel"]);
                Assert.Equal(0, run.Game["Level1"]);
                // With ten picks, each correct card is worth 10, so 7 correct ends at 70.
                Assert.Equal(correct * 10, run.Game["RealAccuracy"]);
            }
        }

        /// <summary>Plays level 7 or 8 to its end, checking each new gauge target's point.</summary>
        static void PlayGaugeLevel(GameRun run, int level, int pointBelow100)
        {
            // Both gauge levels start at a score of 50. The check compares each change with the
            // target scored during that update.
            StartLevel(run, level);
            int score = run.Game["Level" + level + "Score"], targets = 0;
            Assert.Equal(50, score);
            bool over = false;
            Action<TestGame> check = g =>
            {
                if (over)
                    return;
                // The level's last update may still score a new target before the score becomes the result.
                over = g["FinishedLevel"] == 1;
                // A new target shows as the level's timer at 2 while it runs with its countdown at
                // zero, or on the finishing update. Its RVCNew must lie in 80 to 119. The score
                // then moves by pointBelow100 when the target is below 100, the opposite way when
                // it is above, and not at 100. For example, target 92 moves level 7 from 50 to 51
                // and level 8 from 50 to 49.
                if ((over || g["Level" + level] == 1 && g["Level" + level + "CountDown"] == 0) && g["Level" + level + "Timer"] == 2)
                {
                    int target = g["RVCNew"];
                    Assert.InRange(target, 80, 119);
                    Assert.Equal(score + Math.Sign(100 - target) * pointBelow100, g["Level" + level + "Score"]);
                    targets++;
                }
                // The tracked score follows the game only while the level runs or on its last
                // update. After that it holds the final score, which must then equal RealAccuracy.
                if (over || g["Level" + level] == 1)
                    score = g["Level" + level + "Score"];
            };
            run.Game.AfterUpdate += check;
            run.Until(g => g["FinishedLevel"] == 1, 2000, "the end of level " + level);
            run.Game.AfterUpdate -= check;
            Assert.True(targets >= 5, targets + " targets");
            Assert.Equal(score, run.Game["RealAccuracy"]);
        }

        [Fact]
        public void TheGaugeLevelsScoreEachTargetAndEndWithTheScore()
        {
            // Speed 6 runs game time six times faster. Trial off unlocks cards 7 and 8.
            using (GameRun run = new GameRun(speed: 6, trial: false))
            {
                run.ToLevelSelect();
                PlayGaugeLevel(run, 7, 1);
                // Between the levels, A on the prompt must return to level select. Twelve frames
                // pass before StartLevel moves the frame again.
                run.Until(g => g["DisplayPressS"] == 1, 300, "Press A to Continue");
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["LevelSelectOn"]);
                run.Wait(12);
                PlayGaugeLevel(run, 8, -1);
            }
        }

        /// <summary>Plays level 9 to its end, checking the pull of each frame; returns the result.</summary>
        static int PlayPyramidLevel(GameRun run)
        {
            // The check acts only on updates where Level9CountDown is zero or the level has
            // finished. On each of those updates, PyramidCount may move by at most one, within 1
            // to 15. The score is pulled to score/10 + 58 - PyramidCount with integer division:
            // score 50 with PyramidCount 8 gives 5 + 58 - 8 = 55.
            StartLevel(run, 9);
            int score = run.Game["Level9Score"], pyramid = run.Game["PyramidCount"];
            bool ended = false;
            Action<TestGame> check = g =>
            {
                if (ended || g["Level9CountDown"] != 0 && g["FinishedLevel"] == 0)
                    return;
                // On the finishing update the pulled value must appear in RealAccuracy instead of
                // Level9Score, and later updates are ignored.
                ended = g["FinishedLevel"] == 1;
                Assert.InRange(g["PyramidCount"], Math.Max(1, pyramid - 1), Math.Min(15, pyramid + 1));
                int pulled = score / 10 + 50 + 8 - g["PyramidCount"];
                Assert.Equal(pulled, ended ? g["RealAccuracy"] : g["Level9Score"]);
                score = pulled;
                pyramid = g["PyramidCount"];
            };
            run.Game.AfterUpdate += check;
            run.Until(g => g["FinishedLevel"] == 1, 2000, "the end of level 9");
            run.Game.AfterUpdate -= check;
            Assert.InRange(run.Game["RealAccuracy"], 47, 63);
            return run.Game["RealAccuracy"];
        }

        [Fact]
        public void ThePyramidPullsTheScoreAndEndsWithIt()
        {
            using (GameRun run = new GameRun(speed: 20, trial: false))
            {
                run.ToLevelSelect();
                PlayPyramidLevel(run);
                // The result stays in RealAccuracy while Level9Score is expected back at its
                // starting 50.
                Assert.Equal(50, run.Game["Level9Score"]);
            }
        }

        [Fact]
        public void TheTicketScores33ADigitAnd100ForAllThree()
        {
            using (GameRun run = new GameRun(trial: false))
            {
                run.ToLevelSelect();
                // The ticket is set at real speed, well before the draw 30 game seconds on, then time runs faster.
                StartLevel(run, 10);
                // The level's clock must be running. Seven stick moves, with pushes right between
                // the digit changes, must leave the ticket at 8, 6, 9 and the arrow at 815.
                Assert.Equal(1, run.Game["Level10ClockOn"]);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Stick(Pad.LeftX, Pad.Right);
                run.Stick(Pad.LeftY, Pad.Down);
                run.Stick(Pad.LeftX, Pad.Right);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Stick(Pad.LeftY, Pad.Up);
                run.Stick(Pad.LeftY, Pad.Up);
                Assert.Equal(new[] { 8, 6, 9 }, new[] { run.Game["Level10TicketN1"], run.Game["Level10TicketN2"], run.Game["Level10TicketN3"] });
                Assert.Equal(815, run.Game["Level10ArHpos"]);
                // Speed is read at every Update, so raising it now speeds only the wait for the
                // draw.
                run.Game.Speed = 10;

                // Level10ClockM at 3 marks the draw. Each drawn digit equal to the ticket's digit
                // in the same place is one match. One match scores 33, two score 66 and three
                // score 100, and L10WinNumbers holds the count.
                run.Until(g => g["Level10ClockM"] == 3, 400, "the draw");
                int[] drawn = { run.Game["Level10GenN1"], run.Game["Level10GenN2"], run.Game["Level10GenN3"] };
                int matches = (drawn[0] == 8 ? 1 : 0) + (drawn[1] == 6 ? 1 : 0) + (drawn[2] == 9 ? 1 : 0);
                Assert.Equal(matches == 3 ? 100 : 33 * matches, run.Game["RealAccuracy"]);
                Assert.Equal(matches, run.Game["L10WinNumbers"]);
                // After the draw the digits stay as they are.
                run.Stick(Pad.LeftY, Pad.Down);
                Assert.Equal(9, run.Game["Level10TicketN3"]);

                // A after the draw ends the level.
                run.Press(Pad.A);
                Assert.Equal(0, run.Game["Level10"]);
                Assert.Equal(1, run.Game["FinishedLevel"]);
            }
        }

        [Fact]
        public void TheResultBarGrowsIntoTheLevelsHistoryAndAReturnsToLevelSelect()
        {
            // Speed 20 shortens the pyramid level's game-second timing.
            using (GameRun run = new GameRun(speed: 20, trial: false))
            {
                run.ToLevelSelect();
                int framesToPrompt = 0;
                // FinishedLevel * (1 - DisplayPressS) is 1 only on updates where the level has
                // ended but the prompt is not yet shown. Assigning here replaces any earlier
                // handler, and PlayPyramidLevel's check is added alongside it.
                run.Game.AfterUpdate = g => framesToPrompt += g["FinishedLevel"] * (1 - g["DisplayPressS"]);
                int result = PlayPyramidLevel(run);
                run.Until(g => g["DisplayPressS"] == 1, 300, "Press A to Continue");
                // At speed 20 the test expects exactly 209 such updates.
                Assert.Equal(209, framesToPrompt);
                // The bar is twice the result, so 55 gives 110, both in WhiteBar5 and in the first
                // entry of Level9Array.
                Assert.Equal(result * 2, run.Game["WhiteBar5"]);
                Assert.Equal(result * 2, ((int[])run.Game.Field("Level9Array"))[0]);

                // A on the prompt returns to level select with FinishedLevel cleared,
                // CurrentWhiteBarL9 at 1 and ScoreL9 back to 0.
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["LevelSelectOn"]);
                Assert.Equal(0, run.Game["FinishedLevel"]);
                Assert.Equal(1, run.Game["CurrentWhiteBarL9"]);
                Assert.Equal(0, run.Game["ScoreL9"]);
            }
        }
    }
}
