/*
 * Declares the state of the XNA Game1 game and sets its starting values: textures, fonts, songs,
 * menu and level flags, per-level arrays and scores, and storage and save handles. The constructor
 * wires up the graphics device manager, the content root and a gamer-services component.
 * Initialize then seeds the menu, level, timer and layout fields and turns off song repeat. It
 * picks a layout correction when the display mode is 480 lines tall and switches to a 1440×900
 * full-screen back buffer before calling base.Initialize. Most int fields here are set to 0 or 1
 * as flags, or to pixel positions and sizes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

namespace torrovo
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor and used again in Initialize, both to read the current
        /// display mode and to apply the back buffer size and full-screen setting.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        int FillScreenOn;
        int TurnInputOff;
        int MenuTurnTimer;
        int TQ2;
        /// <summary>
        /// Storage device handle for save data. It is not assigned here, so it stays null until
        /// something obtains a device.
        /// </summary>
        StorageDevice device;
        Texture2D LockedOverlay;
        int LockedOverlayOn;
        Texture2D PressAMMenu;
        Texture2D TSControll;
        Texture2D PressABlack;
        int MusicStateTimer;
        int MusicFix2;
        int MusicFix3;
        Texture2D AButton;
        Texture2D saveload;
        Texture2D buyerror;
        int NotAllowBuy;
        int NotAllowBuy2;
        Texture2D GreenBox;
        Texture2D SceneTexture;
        RenderTarget2D renderTarget;
        Texture2D BuyNow;
        int OptionsMoveTrigger;
        Texture2D HSBackground;
        int LastLevel2;
        int PlayWithoutStorage;
        int NotSOn;
        Texture2D NotS;
        Texture2D BlueBackground;
        int BBackOn;
        int CalibrationDone;
        GamePadState gamepadstate1;
        GamePadState gamepadstate2;
        Texture2D PressA;
        int PressAOn;
        PlayerIndex PlayerIndexT1;
        int ScreenSizeScreenCounter;
        int GameOn;
        /// <summary>
        /// The three request flags start false, so no load, save or delete is pending when the game
        /// starts.
        /// </summary>
        bool GameLoadRequested = false;
        bool GameSaveRequested = false;
        bool GameDeleteRequested = false;
        /// <summary>
        /// Save payload of type SaveGameData; Initialize writes its SS1 and SS2 members when the
        /// display is 480 lines tall.
        /// </summary>
        SaveGameData SaveData;
        int MakeSaveDataOn;
        /// <summary>
        /// Holds the IAsyncResult from an asynchronous Begin call, which the matching End call
        /// takes back; stateobj is the state object that can travel with it.
        /// </summary>
        IAsyncResult result;
        object stateobj;
        int LoadGameOn;
        Texture2D testt;
        /// <summary>
        /// Layout values as floats. AspectBias and HorizontalShift get values only in Initialize's
        /// 480-line branch, so on any other display they keep the field default of 0.0f.
        /// </summary>
        float WOS;
        float VOS;
        float TX;
        float AspectRatio;
        float FittedShare;
        float FittedWidth;
        float BackBufferWidth;
        float BackBufferHeight;
        float AspectBias;
        float TX2;
        float HorizontalShift;
        float B2;
        float TTH;
        float TTW;
        /// <summary>
        /// Set to 0 explicitly, which is the same value an int field gets by default.
        /// </summary>
        int LoadSelectorOpen = 0;
        int iii2 = 0;
        int StoragePauseStarted;
        int StoragePauseFrames;
        int StoragePauseOn;
        int it4;
        int NewNotSInSwitch;
        Texture2D MusicOnTexture;
        Texture2D MusicOffTexture;
        SpriteBatch sbObject;
        SpriteFont SFObject;
        SpriteFont SFObject2;
        SpriteFont SFObject3;
        SpriteFont SFObject5;
        SpriteFont SFObject6;
        SpriteFont SFObject7;
        Texture2D Ace;
        Texture2D King;
        Texture2D Queen;
        Texture2D Jack;
        Texture2D Ten;
        Texture2D Nine;
        Texture2D Eight;
        Texture2D Seven;
        Texture2D Six;
        Texture2D Background1;
        Texture2D Background2;
        Texture2D Background3;
        Texture2D Background4;
        Texture2D Background5;
        Texture2D Background6;
        Texture2D Background7;
        Texture2D Background8;
        Texture2D Background9;
        Texture2D Background10;
        Texture2D Background11;
        Texture2D Background12;
        Texture2D Computer;
        Texture2D Computer2;
        Texture2D VaultDoor;
        int VaultMove;
        int Selected;
        int VaultCard;
        int SelectHPos;
        int SelectVPos;
        Texture2D SelectCard1;
        /// <summary>
        /// Ten arrays of 50 ints each, so valid indices run 0 to 49; every element starts at 0 when
        /// the object is built.
        /// </summary>
        int[] Level1Array = new int[50];
        int[] Level2Array = new int[50];
        int[] Level3Array = new int[50];
        int[] Level4Array = new int[50];
        int[] Level5Array = new int[50];
        int[] Level6Array = new int[50];
        int[] Level7Array = new int[50];
        int[] Level8Array = new int[50];
        int[] Level9Array = new int[50];
        int[] Level10Array = new int[50];
        /// <summary>
        /// Kept as double so a ratio of them is not cut down by integer division: 7 correct over 10
        /// gives 0.7, where int division would give 0.
        /// </summary>
        double CorrectCards;
        double WrongCards;
        int TotalCards;
        int RealAccuracy;
        double Accuracy;
        /// <summary>
        /// Initialize sets this to 10.
        /// </summary>
        int CardsRemaining;
        Texture2D BlackBar;
        Texture2D Finished;
        int FinishedLevel;
        int FinishedLevelDelay;
        int DisplayPressS;
        Texture2D MainScreen;
        int MainScreenOn;
        Texture2D StarBackgroundL1;
        Texture2D StarBackgroundL2;
        Texture2D StarBackgroundL3;
        /// <summary>
        /// Vertical positions for the star backgrounds. Initialize puts layers 1–3 at -1100 and
        /// layers 4–6 at -3100, above the top edge of the screen, where a negative Y draws.
        /// </summary>
        int StarBackL1VPos;
        int StarBackL2VPos;
        int StarBackL3VPos;
        int StarBackL4VPos;
        int StarBackL5VPos;
        int StarBackL6VPos;
        Texture2D Start;
        Texture2D LoadGame;
        Texture2D SaveGame;
        Texture2D Options;
        Texture2D ExitForMainMenu;
        int SSStartOn;
        int SSLoadGameOn;
        int SSSaveGameOn;
        int SSOptionsOn;
        int SSExitOn;
        int SSStartFlyUp;
        int SSLoadGameFlyUp;
        int SSSaveGameFlyUp;
        int SSOptionsFlyUp;
        int SSExitFlyUp;
        int SSStartFlyDown;
        int SSLoadGameFlyDown;
        int SSSaveGameFlyDown;
        int SSOptionsFlyDown;
        int SSExitFlyDown;
        /// <summary>
        /// Position and size of the five main-menu items. Initialize gives every item the same
        /// rectangle (399, 491, 633×187), so they all occupy one spot on screen.
        /// </summary>
        int StartHPos;
        int StartVPos;
        int StartWide;
        int StartHeight;
        int LoadGameHPos;
        int LoadGameVPos;
        int LoadGameWide;
        int LoadGameHeight;
        int SaveGameHPos;
        int SaveGameVPos;
        int SaveGameWide;
        int SaveGameHeight;
        int OptionsHPos;
        int OptionsVPos;
        int OptionsWide;
        int OptionsHeight;
        int ExitHPos;
        int ExitVPos;
        int ExitWide;
        int ExitHeight;
        int MenuTurnUp;
        int MenuTurnDown;
        int SSStartSelectable;
        int SSLoadGameSelectable;
        int SSSaveGameSelectable;
        int SSOptionsSelectable;
        int SSExitSelectable;
        int LevelDelay;
        int LevelSelectDelay;
        int LevelSelectOn;
        Texture2D LevelSelect;
        int LSSelectCardHPos;
        int LSSelectCardVPos;
        Texture2D Lock;
        /// <summary>
        /// Eleven lock flags cover levels 2 to 12, with none for level 1; Initialize sets all of
        /// them and Level1–Level12 to 0.
        /// </summary>
        int LockLevel2;
        int LockLevel3;
        int LockLevel4;
        int LockLevel5;
        int LockLevel6;
        int LockLevel7;
        int LockLevel8;
        int LockLevel9;
        int LockLevel10;
        int LockLevel11;
        int LockLevel12;
        int Level1;
        int Level2;
        int Level3;
        int Level4;
        int Level5;
        int Level6;
        int Level7;
        int Level8;
        int Level9;
        int Level10;
        int Level11;
        int Level12;
        int Level1RunOnce;
        int Level2RunOnce;
        int Level3RunOnce;
        int Level4RunOnce;
        int Level5RunOnce;
        int Level6RunOnce;
        int RVClock;
        int RVCOld;
        int RVCNew;
        int Level8Timer;
        int Level7Timer;
        int Digit1On;
        int Digit1;
        int Digit2;
        int Digit3;
        int Digit3On;
        int Level8CountDown;
        int Level7CountDown;
        /// <summary>
        /// Fifteen pyramid textures numbered from 1. PyramidCount starts at 1, matching the
        /// lowest-numbered one.
        /// </summary>
        Texture2D Pyramid1;
        Texture2D Pyramid2;
        Texture2D Pyramid3;
        Texture2D Pyramid4;
        Texture2D Pyramid5;
        Texture2D Pyramid6;
        Texture2D Pyramid7;
        Texture2D Pyramid8;
        Texture2D Pyramid9;
        Texture2D Pyramid10;
        Texture2D Pyramid11;
        Texture2D Pyramid12;
        Texture2D Pyramid13;
        Texture2D Pyramid14;
        Texture2D Pyramid15;
        int PyramidCount;
        int PyramidDelay;
        int PyramidDirection;
        Song Song1;
        Song Song2;
        Song Song3;
        Song Song4;
        Song Song5;
        Random MusicShuffler;
        int SongDraw;
        int SongDrawn;
        string MusicState;
        int OptionsScreenOn;
        Texture2D TalkScreenL1;
        Texture2D TalkScreenL2;
        Texture2D TalkScreenL3;
        Texture2D TalkScreenL4;
        Texture2D TalkScreenL5;
        Texture2D TalkScreenL6;
        Texture2D TalkScreenL7;
        Texture2D TalkScreenL8;
        Texture2D TalkScreenL9;
        Texture2D TalkScreenL10;
        Texture2D TalkScreenL11;
        Texture2D TalkScreenL12;
        int TalkScreenL1On;
        int TalkScreenL2On;
        int TalkScreenL3On;
        int TalkScreenL4On;
        int TalkScreenL5On;
        int TalkScreenL6On;
        int TalkScreenL7On;
        int TalkScreenL8On;
        int TalkScreenL9On;
        int TalkScreenL10On;
        int TalkScreenDelay;
        int NewTimeGT;
        int OldTimeGT;
        int Level8SecondsPassed;
        int Level8TimeRemaining;
        int Level7SecondsPassed;
        int Level7TimeRemaining;
        int Level8Score;
        int Level7Score;
        int Level9SecondsPassed;
        int Level9TimeRemaining;
        int Level9CountDown;
        int Level9Timer;
        int Level9Score;
        /// <summary>
        /// Level 10 state: ticket numbers, the positions of three number slots and an arrow, and a
        /// two-part clock that Initialize sets to 2 and 30.
        /// </summary>
        int Level10GenN1;
        int Level10GenN2;
        int Level10GenN3;
        Texture2D Level10Background;
        int Level10DrawRotateNum;
        int Level10ClockM;
        int Level10ClockS;
        int Level10SecondsPassed;
        int Level10ClockOn;
        Texture2D L10Ar;
        int Level10TicketN1;
        int Level10TicketN2;
        int Level10TicketN3;
        int Level10ArHpos;
        int Level10ArVpos;
        int Level10N1HPos;
        int Level10N1VPos;
        int Level10N2HPos;
        int Level10N2VPos;
        int Level10N3HPos;
        int Level10N3VPos;
        int L10WinNumbers;
        int Ticket1HighlightOn;
        int Ticket2HighlightOn;
        int Ticket3HighlightOn;
        Texture2D bl10;
        int LSMoveLeft1;
        int LSMoveLeft2;
        int LSMoveRight1;
        int LSMoveRight2;
        int LSMoveUp1;
        int LSMoveUp2;
        int LSMoveDown1;
        int LSMoveDown2;
        int FLPointsOn;
        int FLPercentOn;
        Texture2D WhiteBar;
        int WhiteBar1;
        int WhiteBar2;
        int WhiteBar3;
        int WhiteBar4;
        int WhiteBar5;
        int WhiteBar6;
        int CurrentWhiteBarL1;
        int CurrentWhiteBarL2;
        int CurrentWhiteBarL3;
        int CurrentWhiteBarL4;
        int CurrentWhiteBarL5;
        int CurrentWhiteBarL6;
        int CurrentWhiteBarL7;
        int CurrentWhiteBarL8;
        int CurrentWhiteBarL9;
        int CurrentWhiteBarL10;
        /// <summary>
        /// Per-level scores; every one starts at 0 except Level9Score, which Initialize sets to 50.
        /// </summary>
        int ScoreL1;
        int ScoreL2;
        int ScoreL3;
        int ScoreL4;
        int ScoreL5;
        int ScoreL6;
        int ScoreL7;
        int ScoreL8;
        int ScoreL9;
        int ScoreL10;
        int MRemember1;
        int MRemember2;
        int MRemember3;
        int MRemember4;
        int MRemember5;
        int TitleScreenOn;
        Texture2D TitleScreen;
        Texture2D TitleScreenText;
        int TitleScreenHPos;
        int TitleScreenVPos;
        int TitleScreenWide;
        int TitleScreenHeight;
        int TitleScreenTextHPos;
        Texture2D OptionsScreen;
        Viewport viewport;
        int SelectOHPos;
        int SelectOVPos;
        int SelectOWidth;
        int SelectOHeight;
        int OptionsSSlot;
        int MusicOn;
        int OptionsDelay;
        int LastLevel;
        int TitleScreenCounter;
        int TitleScreenCounter2;
        int ScoreStartingPointL1;
        int ScoreStartingPointL2;
        int ScoreStartingPointL3;
        int ScoreStartingPointL4;
        int ScoreStartingPointL5;
        int ScoreStartingPointL6;
        int ScoreStartingPointL7;
        int ScoreStartingPointL8;
        int ScoreStartingPointL9;
        int ScoreStartingPointL10;
        int ChartShifted;
        Texture2D Finished2;
        Texture2D TitleScreenBackground;
        /// <summary>
        /// Frame counting state; elapsedTime starts at TimeSpan.Zero and both counters start at 0.
        /// </summary>
        int frameRate = 0;
        int frameCounter = 0;
        TimeSpan elapsedTime = TimeSpan.Zero;

        /// <summary>
        /// Runs before Initialize. It creates the graphics device manager, which must be registered
        /// with the game before the device exists, and sets up services the rest of the game relies
        /// on.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Content.Load asset names are resolved relative to this folder.
            Content.RootDirectory = "Content";

            // Adding the gamer-services component to Components means the game updates it with its
            // other components each frame; XNA's Guide and storage-selection calls need that
            // component running.
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
        }

        /// <summary>
        /// Sets every starting value, then applies the display settings and calls base.Initialize,
        /// which initializes the registered components and then loads content. Because content is
        /// loaded only after these assignments, it sees the values set here.
        /// </summary>
        protected override void Initialize()
        {
            TitleScreenHPos = 720;
            TitleScreenVPos = 350;
            // The title screen starts at zero width and height, and its text starts at -875, left
            // of the screen's left edge.
            TitleScreenWide = 0;
            TitleScreenHeight = 0;
            TitleScreenTextHPos = -875;
            // Initial flag values: the press-A prompt is on, the pyramid counter starts at frame
            // 1, and the level 7 and 8 countdowns start at 3.
            PressAOn = 1;
            PyramidDelay = 0;
            PyramidCount = 1;
            Level8CountDown = 3;
            Level7CountDown = 3;
            Digit1On = 0;
            Digit1 = 0;
            Digit2 = 0;
            Digit3 = 0;
            RVClock = 100;
            Level1RunOnce = 0;
            Level2RunOnce = 0;
            Level3RunOnce = 0;
            Level4RunOnce = 0;
            Level5RunOnce = 0;
            Level6RunOnce = 0;
            // Only the Start item is marked on at first; the other four items start off.
            SSStartOn = 1;
            SSLoadGameOn = 0;
            SSSaveGameOn = 0;
            SSOptionsOn = 0;
            SSExitOn = 0;
            SSStartFlyUp = 0;
            SSLoadGameFlyUp = 0;
            SSSaveGameFlyUp = 0;
            SSOptionsFlyUp = 0;
            SSExitFlyUp = 0;
            StartHPos = 399;
            StartVPos = 491;
            StartWide = 633;
            StartHeight = 187;
            LoadGameHPos = 399;
            LoadGameVPos = 491;
            LoadGameWide = 633;
            LoadGameHeight = 187;
            SaveGameHPos = 399;
            SaveGameVPos = 491;
            SaveGameWide = 633;
            SaveGameHeight = 187;
            OptionsHPos = 399;
            OptionsVPos = 491;
            OptionsWide = 633;
            OptionsHeight = 187;
            ExitHPos = 399;
            ExitVPos = 491;
            ExitWide = 633;
            ExitHeight = 187;
            StarBackL1VPos = -1100;
            StarBackL2VPos = -1100;
            StarBackL3VPos = -1100;
            StarBackL4VPos = -3100;
            StarBackL5VPos = -3100;
            StarBackL6VPos = -3100;
            // The main screen is on, and level select and every level flag start at 0.
            MainScreenOn = 1;
            SSStartSelectable = 0;
            SSLoadGameSelectable = 0;
            SSSaveGameSelectable = 0;
            SSOptionsSelectable = 0;
            SSExitSelectable = 0;
            LevelDelay = 0;
            LockLevel2 = 0;
            LockLevel3 = 0;
            LockLevel4 = 0;
            LockLevel5 = 0;
            LockLevel6 = 0;
            LockLevel7 = 0;
            LockLevel8 = 0;
            LockLevel9 = 0;
            LockLevel10 = 0;
            LockLevel11 = 0;
            LockLevel12 = 0;
            LSSelectCardHPos = -22;
            LSSelectCardVPos = 130;
            LevelSelectOn = 0;
            LevelSelectDelay = 0;
            Level1 = 0;
            Level2 = 0;
            Level3 = 0;
            Level4 = 0;
            Level5 = 0;
            Level6 = 0;
            Level7 = 0;
            Level8 = 0;
            Level9 = 0;
            Level10 = 0;
            Level11 = 0;
            Level12 = 0;
            // Ten cards remain at the start.
            CardsRemaining = 10;
            VaultMove = 350;
            SelectHPos = 740;
            SelectVPos = 303;
            // This second assignment replaces the 0 set a few lines above, so Start is selectable
            // when Initialize returns while the other four items stay 0.
            SSStartSelectable = 1;
            TalkScreenL1On = 0;
            // Levels 7, 8 and 9 each start with 60 remaining, and level 9 also gets a countdown of
            // 3.
            Level7TimeRemaining = 60;
            Level8TimeRemaining = 60;
            Level9TimeRemaining = 60;
            Level9CountDown = 3;
            Level10ClockM = 2;
            Level10ClockS = 30;
            Level10ArHpos = 525;
            Level10ArVpos = 350;
            // The three level 10 number slots share vertical position 350 and sit 145 pixels
            // apart: 525, 670 and 815. The arrow starts on the first slot at 525.
            Level10N1HPos = 525;
            Level10N1VPos = 350;
            Level10N2HPos = 670;
            Level10N2VPos = 350;
            Level10N3HPos = 815;
            Level10N3VPos = 350;
            // All three ticket numbers start at 7.
            Level10TicketN1 = 7;
            Level10TicketN2 = 7;
            Level10TicketN3 = 7;
            WhiteBar1 = 214;
            WhiteBar2 = 57;
            Level9Score = 50;
            // Rectangle for the options selector at (618, 571), 605×95. The options slot starts at
            // 3 and music starts on.
            SelectOHPos = 618;
            SelectOVPos = 571;
            SelectOWidth = 605;
            SelectOHeight = 95;
            OptionsSSlot = 3;
            MusicOn = 1;
            // With repeat off, a song stops when it ends instead of looping, so starting the next
            // song is left to the caller.
            MediaPlayer.IsRepeating = false;

            // Reads the height of the current display mode. Only when it is exactly 480 do the
            // shift and bias get non-zero values.
            if (graphics.GraphicsDevice.DisplayMode.Height == 480)
            {
                HorizontalShift = -80.99934f;
                AspectBias = 0.3349998f;

                // The same two values are also written into the save payload, so SaveData holds
                // the pair chosen for this display.
                SaveData.SS2 = -80.99934f;
                SaveData.SS1 = 0.3349998f;

            }

            // The back buffer is asked to be 1440×900 whatever the display mode is; the 480-line
            // values above are applied on top of this fixed size.
            graphics.PreferredBackBufferWidth = 1440;

            graphics.PreferredBackBufferHeight = 900;



            graphics.IsFullScreen = true;
            // Makes the new back buffer size and full-screen setting take effect now, since the
            // device already exists by the time Initialize runs.
            graphics.ApplyChanges();



            // Must come last so that components and content are initialized after the fields and
            // the display settings are in place.
            base.Initialize();
        }
        
    }



    
}
