/*
 * Tests the start-up flow by driving the game with GameRun, pressing pad buttons and stepping
 * frames, then reading game fields by name or integer flags through the indexer. Several tests
 * hang a callback on AfterUpdate so they can count or record state on every update, not just after
 * a press ends. The storage tests use a fresh temporary directory and write or read the XML save
 * at the path the game uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Xunit;

namespace torrovo.Tests
{
    /// <summary>Picking the pad, the calibration and its save, the title, the storage pause.</summary>
    public class StartTests
    {
        /// <summary>
        /// The field must hold a boxed float; any other type makes the unboxing cast throw
        /// InvalidCastException.
        /// </summary>
        static float Float(TestGame game, string name)
        {
            return (float)game.Field(name);
        }

        /// <summary>The value is a whole number of steps of the given size, at least one.</summary>
        static void AssertSteps(float value, float step)
        {
            // The absolute value lets moves in either direction pass. For example, -0.05 / 0.005
            // gives 10 steps.
            double steps = Math.Abs(value / step);
            // The 0.01 tolerance absorbs float rounding built up by adding the step many times.
            Assert.True(steps >= 1 && Math.Abs(steps - Math.Round(steps)) < 0.01, value + " is not a number of " + step + " steps");
        }

        [Fact]
        public void APadWithNoProfileGoesOnWithoutStorageAfterHoldingB()
        {
            // With two pads, pressing A on the second pad (index 1) shows the game takes the pad
            // that pressed A rather than the first pad.
            using (GameRun run = new GameRun(padCount: 2))
            {
                run.Press(Pad.A, pad: 1);
                Assert.Equal(PlayerIndex.Two, (PlayerIndex)run.Game.Field("PlayerIndexT1"));
                Assert.Equal(0, run.Game["PressAOn"]);
                Assert.Equal(1, run.Game["NotSOn"]);
                Assert.False((bool)run.Game.Field("GameLoadRequested"));
                // With nothing pressed after A, the counter stays 0, so the flow waits for B
                // rather than moving on by itself.
                run.Wait(30);
                Assert.Equal(0, run.Game["ScreenSizeScreenCounter"]);

                run.Press(Pad.B, pad: 1);
                Assert.Equal(1, run.Game["PlayWithoutStorage"]);
                Assert.Equal(1, run.Game["NotSOn"]);
                run.Until(g => g["BBackOn"] == 1, 200, "the calibration panel");
            }
        }

        [Fact]
        public void TheSavedCalibrationIsLoadedAtStart()
        {
            // A unique temporary directory keeps each run's save file apart from any other run's.
            string storage = Directory.CreateTempSubdirectory("torrovo").FullName;
            Directory.CreateDirectory(Path.Combine(storage, "Remote Viewer Save"));
            // The game is expected to read this folder and file name, and the panel test later
            // reads back the file the game writes to the same path.
            using (Stream file = File.Create(Path.Combine(storage, "Remote Viewer Save", "RV Save.sav")))
                new XmlSerializer(typeof(SaveGameData)).Serialize(file, new SaveGameData { SS1 = 0.125f, SS2 = -12.5f, T1001 = 1 });

            using (GameRun run = new GameRun(storage: storage))
            {
                bool requested = false;
                // OR-ing the flag after each update catches a request that is set and cleared
                // within the frames one press spans. A single read after Press could miss it.
                run.Game.AfterUpdate = g => requested |= (bool)g.Field("GameLoadRequested");
                run.Press(Pad.A);
                Assert.True(requested);
                Assert.Equal(PlayerIndex.One, (PlayerIndex)run.Game.Field("PlayerIndexT1"));
                // The flag clearing marks the end of the load, so the values are checked only
                // after that.
                run.Until(g => !(bool)g.Field("GameLoadRequested"), 100, "the load");
                Assert.Equal(0.125f, Float(run.Game, "AspectBias"));
                Assert.Equal(-12.5f, Float(run.Game, "HorizontalShift"));
                Assert.Equal(1, run.Game["CalibrationDone"]);

                // Because the saved file sets CalibrationDone to 1, the title follows without the
                // panel ever opening.
                run.Until(g => g["TitleScreenOn"] == 1, 400, "the title");
                Assert.Equal(0, run.Game["BBackOn"]);
            }
        }

        [Fact]
        public void ThePanelMovesTheCalibrationAndStartSavesIt()
        {
            using (GameRun run = new GameRun())
            {
                // No save file yet: the load ends with the defaults and the panel opens.
                run.Press(Pad.A);
                // Waiting for StoragePauseOn to be 0 as well matters, because input is held while
                // that pause lasts.
                run.Until(g => g["BBackOn"] == 1 && g["StoragePauseOn"] == 0, 400, "the calibration panel");
                Assert.False((bool)run.Game.Field("GameLoadRequested"));
                Assert.Equal(0f, Float(run.Game, "AspectBias"));
                Assert.Equal(0, run.Game["CalibrationDone"]);

                // Holding for 10 frames only proves the direction and the step size, not an exact
                // count of steps.
                run.Press(Pad.DPadUp, held: 10);
                Assert.True(Float(run.Game, "AspectBias") < 0);
                AssertSteps(Float(run.Game, "AspectBias"), 0.005f);
                run.Stick(Pad.LeftX, Pad.Left, held: 10);
                Assert.True(Float(run.Game, "HorizontalShift") < 0);
                AssertSteps(Float(run.Game, "HorizontalShift"), 0.1f);

                // Y puts both values back to exactly zero.
                run.Press(Pad.Y);
                Assert.Equal(0f, Float(run.Game, "AspectBias"));
                Assert.Equal(0f, Float(run.Game, "HorizontalShift"));

                run.Stick(Pad.LeftY, Pad.Down, held: 6);
                run.Press(Pad.DPadRight, held: 6);
                // Both values are captured before Start so they can be compared with what lands in
                // the save file.
                float aspectBias = Float(run.Game, "AspectBias"), horizontalShift = Float(run.Game, "HorizontalShift");
                Assert.True(aspectBias > 0 && horizontalShift > 0);

                run.Press(Pad.Start);
                Assert.Equal(0, run.Game["BBackOn"]);
                Assert.Equal(1, run.Game["CalibrationDone"]);
                Assert.Equal(1, run.Game["TitleScreenOn"]);
                run.Until(g => !(bool)g.Field("GameSaveRequested"), 100, "the save");
                using (Stream file = File.OpenRead(Path.Combine(run.Storage, "Remote Viewer Save", "RV Save.sav")))
                {
                    SaveGameData saved = (SaveGameData)new XmlSerializer(typeof(SaveGameData)).Deserialize(file);
                    Assert.Equal(aspectBias, saved.SS1);
                    Assert.Equal(horizontalShift, saved.SS2);
                    Assert.Equal(1, saved.T1001);
                }
            }
        }

        [Fact]
        public void TheTitleShowsFor300FramesThenTheMainMenu()
        {
            using (GameRun run = new GameRun())
            {
                run.Press(Pad.A);
                run.Until(g => g["BBackOn"] == 1, 400, "the calibration panel");
                int titleFrames = 0;
                // TitleScreenOn is 0 or 1, so the sum counts the updates on which the title
                // showed. The hook is set only after the panel, so earlier frames are not counted.
                run.Game.AfterUpdate = g => titleFrames += g["TitleScreenOn"];
                run.Press(Pad.Start);
                run.Until(g => g["GameOn"] == 1, 400, "the end of the title");
                Assert.Equal(300, titleFrames);
                Assert.Equal(0, run.Game["TitleScreenOn"]);
                Assert.Equal(1, run.Game["MainScreenOn"]);
            }
        }

        [Fact]
        public void AStoragePauseHoldsInputThenEnds()
        {
            using (GameRun run = new GameRun())
            {
                int paused = 0, pauseLength = -1, lastCount = 0, rateAt120 = -1;
                bool panelInPause = false, movedInPause = false;
                run.Game.AfterUpdate = g =>
                {
                    // The pause's 120th update is the one that takes StoragePauseFrames past 119; its frameRate decides.
                    if (lastCount == 119 && g["StoragePauseFrames"] != 119)
                        rateAt120 = g["frameRate"];
                    lastCount = g["StoragePauseFrames"];
                    if (g["StoragePauseOn"] == 1)
                    {
                        // Updates are counted while the pause is on. The first update after it
                        // ends fixes pauseLength, and the pauseLength < 0 check keeps later pauses
                        // from changing it.
                        paused++;
                        panelInPause |= g["BBackOn"] == 1;
                        movedInPause |= Float(g, "AspectBias") != 0;
                    }
                    else if (paused > 0 && pauseLength < 0)
                        pauseLength = paused;
                };
                run.Press(Pad.A);
                Assert.Equal(1, run.Game["StoragePauseOn"]);
                // D-pad up, held from inside the pause, where the panel opens, until the pause ends.
                run.Press(Pad.DPadUp, until: g => g["StoragePauseOn"] == 0);
                Assert.True(panelInPause);
                Assert.False(movedInPause);
                Assert.True(Float(run.Game, "AspectBias") < 0);
                // The expected pause length depends on the rate at update 120. For example, a rate
                // of 60 expects 120 updates, while a rate of 30 expects 240.
                Assert.Equal(rateAt120 >= 60 ? 120 : 240, pauseLength);
            }
        }

        [Fact]
        public void FrameRateIsTheNumberOfFramesDrawnInTheLastSecond()
        {
            using (GameRun run = new GameRun())
            {
                List<int[]> windows = new List<int[]>();
                int framesAtLastWindow = run.Frames;
                long lastElapsed = 0;
                run.Game.AfterUpdate = g =>
                {
                    // When elapsedTime drops, it has been reset, which marks the boundary between
                    // one-second windows.
                    long elapsed = ((TimeSpan)g.Field("elapsedTime")).Ticks;
                    if (elapsed < lastElapsed)
                    {
                        // Each record pairs the game's frameRate with the number of frames the run
                        // counted since the previous boundary.
                        windows.Add(new[] { g["frameRate"], run.Frames - framesAtLastWindow });
                        framesAtLastWindow = run.Frames;
                    }
                    lastElapsed = elapsed;
                };
                run.Until(g => windows.Count >= 2, 200, "two one-second windows");
                // The first window began when the hook was set rather than at a reset, so only the
                // second window is a full second to compare.
                Assert.NotEqual(0, windows[1][0]);
                Assert.Equal(windows[1][1], windows[1][0]);
            }
        }
    }
}
