using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

// Only one game runs at a time, always on the same thread (see GameRun).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace torrovo.Tests
{
    /// <summary>SDL's virtual game controller, in the libSDL2 that MonoGame loaded.</summary>
    static class Sdl
    {
        const string Library = "libSDL2-2.0.so.0";

        [DllImport(Library)] public static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
        [DllImport(Library)] public static extern IntPtr SDL_JoystickOpen(int index);
        [DllImport(Library)] public static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte down);
        [DllImport(Library)] public static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Library)] public static extern void SDL_JoystickClose(IntPtr joystick);
    }

    /// <summary>SDL's numbers for the virtual pad's buttons and axes.</summary>
    public static class Pad
    {
        public const int A = 0, B = 1, Y = 3, Start = 6, DPadUp = 11, DPadRight = 14;
        public const int LeftX = 0, LeftY = 1;
        /// <summary>Stick values: SDL's Y axis is negative upwards, which XNA reads as up.</summary>
        public const short Up = -32000, Down = 32000, Left = -32000, Right = 32000;
    }

    /// <summary>
    /// The real Game1, driven by the harness: it may run game time faster (for the levels timed in
    /// game seconds) and lets a test read the game's own fields. It sets none of them.
    /// </summary>
    public class TestGame : Game1
    {
        TimeSpan total;

        public TestGame(GameRun run, double speed)
        {
            Speed = speed;
            Components.Add(new Driver(this, run));
        }

        protected override void Update(GameTime gameTime)
        {
            TimeSpan elapsed = TimeSpan.FromTicks((long)(gameTime.ElapsedGameTime.Ticks * Speed));
            total += elapsed;
            base.Update(new GameTime(total, elapsed, gameTime.IsRunningSlowly));
            if (AfterUpdate != null)
                AfterUpdate(this);
        }

        /// <summary>How many times faster than real time the game's time runs.</summary>
        public double Speed { get; set; }

        /// <summary>Called after every Update, on the game's thread, for a test to watch each frame.</summary>
        public Action<TestGame> AfterUpdate { get; set; }

        public object Field(string name)
        {
            return typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
        }

        public int this[string name]
        {
            get { return (int)Field(name); }
        }

        sealed class Driver : DrawableGameComponent
        {
            readonly GameRun run;

            public Driver(Game game, GameRun run) : base(game)
            {
                this.run = run;
            }

            public override void Draw(GameTime gameTime)
            {
                run.OnDraw();
            }
        }
    }

    /// <summary>
    /// One run of the game. Every run goes on one dedicated thread, one after another; the test's
    /// thread and the game's take turns: the game stays in its Draw while the test looks at it, and
    /// each step (a press, a wait) runs one call per drawn frame, so the pad changes once a frame.
    /// </summary>
    public sealed class GameRun : IDisposable
    {
        static readonly BlockingCollection<Action> gameThreadWork = new BlockingCollection<Action>();

        static GameRun()
        {
            // SDL unloads libEGL at the end of every run and loads it again at the next; after about
            // eight reloads in one process, a GL call lands on an empty libglvnd stub and the
            // process dies. One reference held for the whole process keeps libEGL loaded.
            NativeLibrary.Load("libEGL.so.1");
            Thread thread = new Thread(() =>
            {
                foreach (Action work in gameThreadWork.GetConsumingEnumerable())
                    work();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        readonly SemaphoreSlim toGame = new SemaphoreSlim(0), toTest = new SemaphoreSlim(0);
        readonly ManualResetEventSlim finished = new ManualResetEventSlim(false);
        readonly IntPtr[] pads;
        Func<bool> step;
        Exception failure;
        bool exitRequested;

        public TestGame Game { get; private set; }
        public string Storage { get; }
        public bool Ended { get; private set; }
        public int Frames { get; private set; }

        /// <summary>
        /// Starts the game with this many virtual pads and a storage folder of its own; trial false
        /// switches the store stand-in's trial off for this run.
        /// </summary>
        public GameRun(int padCount = 1, double speed = 1, string storage = null, bool trial = true)
        {
            Guide.IsTrialMode = trial;
            Storage = storage ?? Directory.CreateTempSubdirectory("torrovo").FullName;
            Environment.SetEnvironmentVariable("TORROVO_STORAGE", Storage);
            pads = new IntPtr[padCount];
            gameThreadWork.Add(() =>
            {
                try
                {
                    using (Game = new TestGame(this, speed))
                    {
                        Game.Exiting += (sender, e) => ClosePads();
                        Game.Run();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                ClosePads();
                Ended = true;
                finished.Set();
                toTest.Release();
            });
            toTest.Wait();
            Rethrow();
            Wait(10);
        }

        internal void OnDraw()
        {
            Frames++;
            if (Frames == 1)
            {
                for (int i = 0; i < pads.Length; i++)
                    pads[i] = Sdl.SDL_JoystickOpen(Sdl.SDL_JoystickAttachVirtual(1, 6, 15, 0));
            }
            else if (step != null)
            {
                bool done;
                try
                {
                    done = step();
                }
                catch (Exception e)
                {
                    failure = e;
                    done = true;
                }
                if (!done)
                    return;
                step = null;
            }
            toTest.Release();
            toGame.Wait();
            if (exitRequested)
                Game.Exit();
        }

        void ClosePads()
        {
            for (int i = 0; i < pads.Length; i++)
            {
                if (pads[i] != IntPtr.Zero)
                    Sdl.SDL_JoystickClose(pads[i]);
                pads[i] = IntPtr.Zero;
            }
        }

        void Rethrow()
        {
            Exception e = failure;
            failure = null;
            if (e != null)
                throw new Exception("The game failed", e);
        }

        /// <summary>Runs frames, calling frame(i) on the game's thread at the i-th drawn frame, until it returns true.</summary>
        public void Step(Func<int, bool> frame)
        {
            if (Ended)
                throw new InvalidOperationException("The game has ended");
            int i = 0;
            step = () => frame(i++);
            toGame.Release();
            toTest.Wait();
            Rethrow();
        }

        public void Wait(int frames)
        {
            Step(i => i >= frames);
        }

        /// <summary>Runs frames until the condition holds, failing after maxFrames.</summary>
        public void Until(Func<TestGame, bool> condition, int maxFrames = 1000, string what = "the condition")
        {
            Step(i =>
            {
                if (condition(Game))
                    return true;
                if (i >= maxFrames)
                    throw new TimeoutException(what + " did not come within " + maxFrames + " frames");
                return false;
            });
        }

        /// <summary>
        /// Holds a button for some drawn frames, then lets it go for some more; with until, the held
        /// frames count from the first drawn frame at which the condition holds.
        /// </summary>
        public void Press(int button, int pad = 0, int held = 4, int released = 4, Func<TestGame, bool> until = null)
        {
            int from = until == null ? 0 : -1;
            Step(i =>
            {
                if (i == 0)
                    Sdl.SDL_JoystickSetVirtualButton(pads[pad], button, 1);
                if (from < 0 && until(Game))
                    from = i;
                if (from < 0 && i >= 1000)
                    throw new TimeoutException("The condition to let the button go did not come within 1000 frames");
                if (from >= 0 && i == from + held)
                    Sdl.SDL_JoystickSetVirtualButton(pads[pad], button, 0);
                return from >= 0 && i >= from + held + released;
            });
        }

        /// <summary>Pushes the left stick along one axis for some drawn frames, then lets it go.</summary>
        public void Stick(int axis, short value, int held = 4, int released = 4)
        {
            Step(i =>
            {
                if (i == 0)
                    Sdl.SDL_JoystickSetVirtualAxis(pads[0], axis, value);
                if (i == held)
                    Sdl.SDL_JoystickSetVirtualAxis(pads[0], axis, 0);
                return i >= held + released;
            });
        }

        /// <summary>From the Press A screen with pad one to the main menu, through the calibration panel.</summary>
        public void ToMainMenu()
        {
            Press(Pad.A);
            Until(g => g["BBackOn"] == 1, 400, "the calibration panel");
            Press(Pad.Start);
            Until(g => g["GameOn"] == 1 && g["MainScreenOn"] == 1, 600, "the main menu");
        }

        /// <summary>From the main menu's Start item to level select, ready for A.</summary>
        public void ToLevelSelect()
        {
            ToMainMenu();
            Press(Pad.A);
            Until(g => g["LevelSelectOn"] == 1 && g["LevelSelectDelay"] == 10, 100, "level select");
        }

        /// <summary>Moves the level-select frame to card 1 to 10 (two rows of five, 296 and 330 apart).</summary>
        public void MoveToCard(int card)
        {
            for (int step = 0; step < 10; step++)
            {
                int across = -22 + 296 * ((card - 1) % 5) - Game["LSSelectCardHPos"];
                int down = 130 + 330 * ((card - 1) / 5) - Game["LSSelectCardVPos"];
                if (across == 0 && down == 0)
                    return;
                if (across != 0)
                    Stick(Pad.LeftX, across > 0 ? Pad.Right : Pad.Left);
                else
                    Stick(Pad.LeftY, down > 0 ? Pad.Down : Pad.Up);
                Until(g => g["TurnInputOff"] == 0 && g["LSMoveLeft1"] + g["LSMoveRight1"] + g["LSMoveUp1"] + g["LSMoveDown1"] == 0, 100, "the frame's step");
                Wait(2);
            }
            throw new TimeoutException("The frame did not reach card " + card);
        }

        public void Dispose()
        {
            Guide.IsTrialMode = true;
            if (!Ended)
            {
                exitRequested = true;
                toGame.Release();
                finished.Wait();
            }
            Rethrow();
        }
    }
}
