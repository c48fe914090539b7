/*
 * Runs one frame of the game as a chain of integer flags, most of them 0 or 1, that switch screens
 * on and off. The screens are: pad choice at start, a profile check, a short settle counter, a
 * calibration panel, the title, a three-card carousel menu, a level select grid, an options list,
 * ten mini-games and a shared results screen. Presses and releases are found by comparing
 * gamepadstate1, read near the top of the frame, with gamepadstate2, read near the bottom, so each
 * pair of snapshots spans one frame. The blocks run in a fixed order, and a flag set by one block
 * is already seen by later blocks in the same frame, so a screen can hand over without a blank
 * frame. Saving and loading go through the storage device selector, polled across frames through
 * the shared result field, while a frame-counted storage pause freezes the pad snapshots until
 * that work settles.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;
#endregion

namespace torrovo
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {               
        /// <summary>
        /// The XNA Game loop calls Update once per frame. All state here lives in fields of the
        /// partial class, so every value carries over from one frame to the next. Because of that,
        /// the order of the blocks below matters: a later block sees the writes of an earlier one
        /// in the same call.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // While the Guide overlay is open, everything below is skipped. That includes both pad
            // snapshots, the timer fields and the storage pause counters, so the whole state
            // machine stands still and resumes where it was once the Guide closes. Only
            // base.Update runs on those frames.
            if (!Guide.IsVisible) // fixes our pause
            {
                if (StoragePauseOn == 0) {
                    if (TurnInputOff == 0) {
                        // gamepadstate1 is refreshed only when there is no storage pause
                        // (StoragePauseOn == 0) and no input hold (TurnInputOff == 0). Otherwise
                        // the body of the frame sees the same pad state as the frame before.
                        // Throughout Update, "1 down, 2 up" means the button was pressed this
                        // frame, and "2 down, 1 up" means it was released this frame.
                        gamepadstate1 = GamePad.GetState(PlayerIndexT1);
                    }
                } NewTimeGT = gameTime.TotalGameTime.Seconds;
                                
                // assign first gamerpad to gamer with A or start
                if (PressAOn == 1)
                {
                    #region Gamerpad Selection

                    // Scans all four pads in order while PressAOn is 1. The first pad seen with A
                    // or Start becomes PlayerIndexT1 and PressAOn drops to 0, but the remaining
                    // three checks in this frame still run. So if two pads press on the same
                    // frame, the later one in the order One, Two, Three, Four wins. These checks
                    // poll GamePad.GetState directly, not gamepadstate1, because PlayerIndexT1 is
                    // not known yet.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed)
                    {
                        PlayerIndexT1 = PlayerIndex.One;
                        PressAOn = 0;
                        // Gamer.SignedInGamers is indexed by pad; a null entry means no profile is
                        // signed in on the chosen pad. In that case no load is requested, and the
                        // game waits for a sign-in or for the B hold handled further down.
                        if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                        {
                            // A load request made here is serviced in this same frame: the profile
                            // check below sets NotSOn to 0, and the Load Games block then opens
                            // the device selector. Once the selector is on screen Guide.IsVisible
                            // turns true, so whole frames are skipped until the user closes it.
                            if (!Guide.IsVisible && !GameLoadRequested)
                            {
                                GameLoadRequested = true;                                
                            }
                        }
                    }
                  
                    // Pad Two gets the same treatment; a press here on the same frame as pad One
                    // replaces the choice made above, including which profile the load request
                    // belongs to.
                    if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed)
                    {
                        PlayerIndexT1 = PlayerIndex.Two;
                        PressAOn = 0;
                        if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                        {
                            if (!Guide.IsVisible && !GameLoadRequested)
                            {
                                GameLoadRequested = true;                                
                            }
                        }
                    }

                    // Pad Three follows the same rules and overrides pads One and Two if they also
                    // pressed on this frame.
                    if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed)
                    {
                        PlayerIndexT1 = PlayerIndex.Three;
                        PressAOn = 0;
                        if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                        {
                            if (!Guide.IsVisible && !GameLoadRequested)
                            {
                                GameLoadRequested = true;                                
                            }
                        }
                    }

                    // Pad Four is checked last, so it wins any same-frame tie. Once any pad has
                    // answered, PressAOn is 0 and none of these four checks runs again on later
                    // frames.
                    if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
                    {
                        PlayerIndexT1 = PlayerIndex.Four;
                        PressAOn = 0;
                        if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                        {
                            if (!Guide.IsVisible && !GameLoadRequested)
                            {
                                GameLoadRequested = true;                                
                            }
                        }
                    }

                    #endregion
                }

                // Re-checked every frame after a pad is chosen. Signing out later flips NotSOn
                // back to 1, which closes the save and load block and re-arms the B-hold test
                // below unless PlayWithoutStorage is already latched. Signing back in sets NotSOn
                // to 0 again.
                if (PressAOn == 0)
                {
                    if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                    {
                        NotSOn = 1;
                    } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                    {
                        NotSOn = 0;
                    }
                }

                // With no profile, holding B on the chosen pad (down in both this frame's and the
                // last frame's state) latches PlayWithoutStorage. The game then goes on without
                // storage, with NotSOn still 1.
                if (NotSOn == 1 && PlayWithoutStorage == 0)
                {
                    if (gamepadstate1.IsButtonDown(Buttons.B)) {
                        if (gamepadstate2.IsButtonDown(Buttons.B)) {
                            NotSOn = 1;
                            PlayWithoutStorage = 1;
                        }
                    }
                }
                
                
                // ScreenSizeScreenCounter climbs by one per frame in the block further down and
                // stops at 100. This test therefore first passes on the frame after the counter
                // reaches 100, and then keeps passing every frame. Example: counting from 0 at 60
                // frames per second takes 100 frames, about 1.7 seconds.
                if (ScreenSizeScreenCounter == 100)
                {
                    #region CalibrationDone and MainScreenOn == 1 (Shows Title Screen)

                    // At 100, a saved calibration (CalibrationDone = 1) leads to the title screen.
                    // These checks stop once LastLevel has been set by a later screen.
                    if (CalibrationDone == 1 && PressAOn == 0 && PlayWithoutStorage == 1 && LastLevel == 0 || CalibrationDone == 1 && PressAOn == 0 && NotSOn == 0 && LastLevel == 0)
                    {
                        // While a storage pause runs, such as the one after the load requested at
                        // pad choice, the title is held back. Since this test repeats every frame,
                        // it raises the title on the first frame after StoragePauseOn drops to 0.
                        if (StoragePauseOn == 0)
                            TitleScreenOn = 1;
                    }

                    // Without a saved calibration, the calibration panel opens first. This repeats
                    // on every start until Start in the panel saves CalibrationDone = 1.
                    if (CalibrationDone == 0 && PressAOn == 0 && PlayWithoutStorage == 1 && LastLevel == 0 || CalibrationDone == 0 && PressAOn == 0 && NotSOn == 0 && LastLevel == 0)
                    {
                        // BBackOn opens the calibration panel further down in this same frame. The
                        // test repeats each frame, but the panel's Start sets CalibrationDone to
                        // 1, so from the next frame on the title branch above matches instead.
                        BBackOn = 1;
                    }

                    #endregion                              
                }

                // Counting needs a chosen pad and either a signed-in profile or the latched
                // play-without-storage choice. With neither, the counter holds and none of the
                // screens above open. Counting stops at 100, the exact value the settle test above
                // waits for.
                if (PressAOn == 0 && ScreenSizeScreenCounter < 100 && PlayWithoutStorage == 1 || PressAOn == 0 && ScreenSizeScreenCounter < 100 && NotSOn == 0)
                {
                    ScreenSizeScreenCounter++;
                }

                // ElapsedGameTime is the time since the previous Update. Summed here, it closes a
                // one-second window each time the total passes one second. The resulting frameRate
                // also decides when the storage pause at the bottom may end.
                elapsedTime += gameTime.ElapsedGameTime;

                // Subtracting one second keeps the overshoot, so frameRate is the number of frames
                // in each one-second window. frameCounter is advanced once per drawn frame in
                // Draw and only reset here.
                if (elapsedTime > TimeSpan.FromSeconds(1))
                {
                    elapsedTime -= TimeSpan.FromSeconds(1);
                    frameRate = frameCounter;
                    frameCounter = 0;
                }

                // The title shows for 300 frames of its own counter, five seconds at 60 frames per
                // second, and then hands over to GameOn.
                if (TitleScreenOn == 1)
                {
                    #region Title Screen Delay and Counting

                    if (TitleScreenCounter2 < 300)
                    {
                        TitleScreenCounter2++;
                    }

                    // TitleScreenCounter2 is not set back in this method, so once it is 300, any
                    // later raise of TitleScreenOn ends in the same frame. The settle check near
                    // the top keeps raising the title each frame while LastLevel is 0, and this
                    // step lowers it again before the game block reads it. The game block
                    // therefore sees TitleScreenOn as 0 and runs normally until a screen sets
                    // LastLevel.
                    if (TitleScreenCounter2 == 300)
                    {                        
                        TitleScreenOn = 0;
                        // GameOn opens the Game Start block below, which holds the music, the menu
                        // screens, the levels and the trial locks.
                        GameOn = 1;                         
                    }

                    #endregion
                }

                // fix for screen size scaling
                BackBufferWidth = graphics.PreferredBackBufferWidth;                
                // The preferred back-buffer size is read again every frame, so the layout math
                // below follows any change to it from the next Update on.
                BackBufferHeight = graphics.PreferredBackBufferHeight;
                TTH = 1.0f;
                TTW = 1.0f;

                // AspectRatio is the back-buffer aspect ratio plus the calibration bias AspectBias.
                // The layout is authored on a 1440x900 canvas (ratio 1.6). TX scales canvas units
                // to screen pixels, VOS and WOS centre the scaled canvas, and HorizontalShift adds
                // a horizontal shift on top.
                AspectRatio = BackBufferWidth / BackBufferHeight + AspectBias;

                // At a ratio of 1.6 or narrower, the canvas is fitted to the screen width and TX is
                // BackBufferWidth / 1440; the *100 and /100 cancel. Example, 640x480 with no bias:
                // TX ≈ 0.444, VOS = (480 - 400) / 2 = 40, WOS = 0 + HorizontalShift.
                if (AspectRatio <= 1.6)
                {                                       
                    TX = BackBufferWidth * 100 / 1440 / 100;
                    // A negative bias can pull a wide screen into this branch. Example: 1280x720
                    // with AspectBias -0.2 gives AspectRatio ≈ 1.578, TX ≈ 0.889 and VOS = (720 -
                    // 800) / 2 = -40, so the canvas overhangs the top and the bottom by 40 pixels
                    // each.
                    VOS = (BackBufferHeight - 900 * TX) / 2;                     
                    // In this branch TX makes the canvas exactly as wide as the screen, so the
                    // centring term is 0 and WOS equals HorizontalShift alone.
                    WOS = (BackBufferWidth - 1440 * TX) / 2 + HorizontalShift;
                                   
                }

                // Wider than 1.6, only 1.6 / AspectRatio of the real width is used, so the canvas
                // is fitted to the height. Example, 1280x720 with AspectBias = 0: AspectRatio ≈
                // 1.778, FittedShare = 0.9, FittedWidth = 1152, TX = 0.8, VOS = 0, WOS = 64 +
                // HorizontalShift. Because AspectBias feeds AspectRatio, raising it in this branch
                // narrows the fitted width and shrinks the picture.
                if (AspectRatio > 1.6)
                {
                    FittedShare = 160 / AspectRatio / 100;
                    FittedWidth = FittedShare * BackBufferWidth; 
                    TX = FittedWidth * 100 / 1440 / 100; 
                    // Without a bias, VOS is 0 in this branch: FittedWidth becomes 1.6 times the
                    // screen height, so TX is height / 900 and the canvas height matches the
                    // screen. A positive bias shrinks TX and leaves a top margin. Example:
                    // 1280x720 with AspectBias 0.1 gives AspectRatio ≈ 1.878, FittedShare ≈ 0.852,
                    // TX ≈ 0.757, VOS ≈ 19 and WOS ≈ 95 plus HorizontalShift.
                    VOS = (BackBufferHeight - 900 * TX) / 2;                     
                    WOS = (BackBufferWidth - 1440 * TX) / 2 + HorizontalShift;                
                }

                #region Main Control Panel and Exiting

                // The panel reads held state from gamepadstate1, not edges, so the values change
                // on every frame the stick or pad is held. Its changes land in AspectBias and
                // HorizontalShift after this frame's scaling math has already run, so they show
                // from the next frame on.
                if (BBackOn == 1)
                {
                    #region Screen Position Panel

                    // Each frame the direction is held, AspectBias moves by 0.005 and
                    // HorizontalShift by 0.1 pixel, so one second of holding at 60 frames per
                    // second moves HorizontalShift by 6 pixels. Up lowers AspectBias, which
                    // enlarges the picture on wide screens.
                    if (gamepadstate1.IsButtonDown(Buttons.DPadUp) || gamepadstate1.ThumbSticks.Left.Y > 0.2f)
                    {
                        AspectBias = AspectBias - .005f;
                    }

                    if (gamepadstate1.IsButtonDown(Buttons.DPadDown) || gamepadstate1.ThumbSticks.Left.Y < -0.2f)
                    {
                        AspectBias = AspectBias + .005f;
                    }

                    if (gamepadstate1.IsButtonDown(Buttons.DPadRight) || gamepadstate1.ThumbSticks.Left.X > 0.2f)
                    {
                        HorizontalShift = HorizontalShift + 0.1f;
                    }

                    if (gamepadstate1.IsButtonDown(Buttons.DPadLeft) || gamepadstate1.ThumbSticks.Left.X < -0.2f)
                    {
                        HorizontalShift = HorizontalShift - 0.1f;
                    }

                    // Start closes the panel, marks calibration as done (CalibrationDone = 1, the
                    // value that is saved) and opens the storage selector. The write itself happens
                    // on a later frame, once the selector completes.
                    if (GamePad.GetState(PlayerIndexT1).Buttons.Start == ButtonState.Pressed)
                    {
                        BBackOn = 0;
                        CalibrationDone = 1;

                        #region Save
                        // Only a signed-in profile gets a save. When playing without storage, the
                        // panel still closes and CalibrationDone is set for this session, but
                        // nothing is written.
                        if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                        {
                            // GameSaveRequested stops a second selector from opening while one is
                            // pending. The Save Game block clears it once the selector completes.
                            if (!Guide.IsVisible && !GameSaveRequested)
                            {
                                GameSaveRequested = true;
                                // BeginShowSelector puts the device selector on screen and returns
                                // at once. Its IAsyncResult goes into the shared result field,
                                // which the Save Game block polls with IsCompleted on later
                                // frames; the load path stores its own selector in the same field.
                                result = StorageDevice.BeginShowSelector(PlayerIndexT1, null, null);
                            }
                        }
                        #endregion       

                        // LastLevel still at 0 means no screen past the title has run yet, so
                        // closing the panel hands back to the title.
                        if (LastLevel == 0) // added these to send back to last screen after save
                        {
                            TitleScreenOn = 1;                            
                        }

                        // LastLevel2 is set to 5 on every frame the options screen runs. So once
                        // options has been visited, closing the panel reopens options, which is
                        // how the options Back entry returns there. If both this test and the
                        // LastLevel test hold, both screen flags are set.
                        if (LastLevel2 == 5)
                        {
                            OptionsScreenOn = 1;                            
                        }                                            
                    }

                    // Y puts both calibration values back to 0, or to a preset pair when the
                    // current display mode is 480 pixels high. It reads live pad state, so holding
                    // Y overwrites whatever the stick changed earlier in the same frame.
                    if (GamePad.GetState(PlayerIndexT1).Buttons.Y == ButtonState.Pressed)
                    {
                        AspectBias = 0;
                        HorizontalShift = 0;
                        if (graphics.GraphicsDevice.DisplayMode.Height == 480)
                        {
                            HorizontalShift = -80.99934f;
                            AspectBias = 0.3349998f;
                        }
                    }

                    #endregion
                }

                // Save and load run only while a profile is signed in on the chosen pad. In
                // play-without-storage mode NotSOn stays 1, so neither block runs.
                if (NotSOn == 0)
                {
                    if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                    {
                        // Each frame checks whether the selector opened by the panel's Start has
                        // finished. Until it has, nothing happens here, and the save request stays
                        // pending.
                        if (GameSaveRequested && result.IsCompleted)
                        {
                            try
                            {
                                #region Save Game

                                // EndShowSelector completes the request and returns the chosen
                                // device. The null check covers a selector that returns no device;
                                // in that case nothing is written.
                                StorageDevice saveDevice = StorageDevice.EndShowSelector(result);
                                if (saveDevice != null && saveDevice.IsConnected)
                                {
                                    if (saveDevice.IsConnected)
                                    {
                                        // Only the calibration (AspectBias and HorizontalShift) and
                                        // the calibration-done flag CalibrationDone are written.
                                        // Scores and level history are not part of the saved data.
                                        SaveData.SS1 = AspectBias;
                                        SaveData.SS2 = HorizontalShift;
                                        SaveData.T1001 = CalibrationDone;

                                        // Open a storage container.
                                        if (saveDevice.IsConnected)
                                        {
                                            // The container name and the file name below must
                                            // match the ones the load path uses, or a load looks
                                            // in a different place and finds nothing. Opening is
                                            // asynchronous, but the WaitOne below blocks this
                                            // Update call until the container is ready.
                                            IAsyncResult openResult = saveDevice.BeginOpenContainer("Remote Viewer Save", null, null);

                                            // Wait for the WaitHandle to become signaled.
                                            openResult.AsyncWaitHandle.WaitOne();

                                            using StorageContainer container = saveDevice.EndOpenContainer(openResult);

                                            // Close the wait handle.
                                            openResult.AsyncWaitHandle.Close();

                                            // This is the same file name the load path reads. The
                                            // old file is deleted first, so CreateFile starts from
                                            // an empty file.
                                            string filename = "RV Save.sav";

                                            if (container.FileExists(filename))
                                                container.DeleteFile(filename);

                                            // Create the file.
                                            using Stream stream = container.CreateFile(filename);

                                            // Convert the object to XML data and put it in the stream.
                                            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                                            // XmlSerializer writes the public fields and
                                            // properties of SaveGameData as XML. The load path
                                            // reads the file back with a serializer built for the
                                            // same type.
                                            serializer.Serialize(stream, SaveData);

                                            // Close the file.
                                            stream.Close();

                                            // Dispose the container, to commit changes.
                                            container.Dispose();
                                        }
                                    }
                                }
                                #endregion
                            }

                            catch
                            {
                                // Any exception while ending the selector, opening the container
                                // or writing drops this save attempt. The flag is cleared and no
                                // retry is made.
                                GameSaveRequested = false;
                            }
                            // Cleared after every completed selector, whether or not a file was
                            // written, so each press of Start in the panel produces at most one
                            // save.
                            GameSaveRequested = false;
                        }

                        #region Load Games
                        // A load is requested once a signed-in pad has been picked at start.
                        // LoadSelectorOpen makes sure BeginShowSelector is called only once for it;
                        // later frames only poll result.
                        if (GameLoadRequested)
                            {
                                try
                                {
                                    // On the first frame of a request the selector is opened and
                                    // LoadSelectorOpen is set. On later frames only the
                                    // IsCompleted poll runs, so the selector is never opened twice
                                    // for one request.
                                    if (LoadSelectorOpen == 0)
                                    {
                                        result = StorageDevice.BeginShowSelector(PlayerIndexT1, null, null);
                                        LoadSelectorOpen = 1;
                                    }

                                    // The selector completes once the user picks a device or
                                    // dismisses it. Until then GameLoadRequested stays true and
                                    // the rest of this block waits.
                                    if (result.IsCompleted)
                                    {
                                        // Cleared first, so a failure further down still lets a
                                        // later request open a fresh selector.
                                        LoadSelectorOpen = 0;
                                        // The device goes into the field device, which the apply
                                        // step below reads after the file work is done.
                                        device = StorageDevice.EndShowSelector(result);
                                        if (device != null && device.IsConnected)
                                        {
                                            #region Load Game

                                            if (device.IsConnected)
                                            {
                                                // Open a storage container.
                                                result = device.BeginOpenContainer("Remote Viewer Save", null, null);

                                                // Wait for the WaitHandle to become signaled.
                                                result.AsyncWaitHandle.WaitOne();

                                                // IsConnected is checked again before each step, so
                                                // a device pulled out part-way skips the remaining
                                                // steps instead of starting them.
                                                if (device.IsConnected)
                                                {
                                                    using StorageContainer container = device.EndOpenContainer(result);

                                                    // Close the wait handle.
                                                    result.AsyncWaitHandle.Close();

                                                    // This must match the file name the save path
                                                    // writes.
                                                    string filename = "RV Save.sav";

                                                    if (device.IsConnected)
                                                    {
                                                        // With no save file yet, as on a first start, the
                                                        // load ends here: the container is disposed, the
                                                        // request is cleared and Update returns at once.
                                                        // That return also skips the rest of this frame,
                                                        // including OldTimeGT, the end-of-frame pad
                                                        // snapshot, the storage pause counters and
                                                        // base.Update.
                                                        if (!container.FileExists(filename))
                                                        {
                                                            // If the file doesn't exist, don't attempt to continue loading
                                                            container.Dispose();
                                                            GameLoadRequested = false;
                                                            return;
                                                        }
                                                    }

                                                    if (device.IsConnected)
                                                    {
                                                        using Stream stream = container.OpenFile(filename, FileMode.Open);

                                                        // Read the data from the file.
                                                        XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                                                        // Deserialize builds a new SaveGameData from the XML
                                                        // and replaces the SaveData reference. Its values
                                                        // are copied into the live fields just below.
                                                        SaveData = (SaveGameData)serializer.Deserialize(stream);

                                                        // Close the file.
                                                        stream.Close();

                                                        // Dispose the container, to commit changes.
                                                        container.Dispose();
                                                    }
                                                }
                                            }
                                            #endregion    
                                        }

                                        // The loaded calibration is copied into the fields the
                                        // scaling math reads, so it takes effect from the next
                                        // frame on.
                                        if (device.IsConnected)
                                        {
                                            #region Set Games

                                            AspectBias = SaveData.SS1;
                                            HorizontalShift = SaveData.SS2;
                                            // CalibrationDone from the file decides, in the settle
                                            // check near the top, whether the title or the
                                            // calibration panel appears first.
                                            CalibrationDone = SaveData.T1001;

                                            #endregion
                                        }

                                        #region Reset Game Accuracies and Higher Games To Normal
                                        #region Ugly Code To Reset
                                        // The request ends after any completed selector, whether
                                        // or not a file was read, so one pad choice gives one load
                                        // attempt.
                                        GameLoadRequested = false;
                                        #endregion
                                        #endregion
                                    }
                                }

                                catch
                                {
                                    // Any exception during the selector, the container or the XML
                                    // read ends the request. The calibration fields keep whatever
                                    // values they had before.
                                    GameLoadRequested = false;
                                }
                            }
                        #endregion
                    }
                }
                #endregion

                #region Game Start

                // GameOn is raised when the title's 300 frames run out. Everything below,
                // including the menus, the levels and the trial locks, runs only after that.
                if (GameOn == 1)
                {
                    // The game section also needs NewNotSInSwitch to be 0; this method only reads
                    // that field.
                    if (NewNotSInSwitch == 0)
                    {
                        // Screens and music are held while the title is up or no pad has been
                        // chosen. The trial lock block at the end of the game section sits outside
                        // this test and still runs.
                        if (TitleScreenOn == 0 && PressAOn == 0)
                        {
                            #region Music and Button stuff

                            // A song plays only if its MRemember flag is clear, so each round plays
                            // every song once. If the draw hits a song that has already played,
                            // nothing starts, but SongDrawn is still set. The next draw then waits
                            // for the next "Stopped" sample, up to 120 frames later.
                            if (MusicOn == 1)
                            {
                                // SongDrawn guards the draw. It is set after every draw, whether a
                                // song started or not, and cleared further down only when the
                                // sampled state reads "Stopped".
                                if (SongDrawn == 0)
                                {
                                    // A new Random is built for each draw; the parameterless
                                    // constructor seeds from the system clock. Next(1, 6) returns
                                    // 1 to 5, one value per song.
                                    MusicShuffler = new Random();
                                    SongDraw = MusicShuffler.Next(1, 6);

                                    if (SongDraw == 1 && MRemember1 == 0)
                                    {
                                        MediaPlayer.Play(Song1);
                                        MRemember1 = 1;
                                        // MusicState is set to "Playing" right away, so a "Stopped"
                                        // left over from the last sample cannot trigger another
                                        // draw before the next real sample.
                                        MusicState = "Playing";
                                    }

                                    // Songs 2 to 5 follow the same pattern as song 1: play only if
                                    // not yet played this round, mark the song as played, and set
                                    // MusicState at once.
                                    if (SongDraw == 2 && MRemember2 == 0)
                                    {
                                        MediaPlayer.Play(Song2);
                                        MRemember2 = 1;
                                        MusicState = "Playing";
                                    }
                                    if (SongDraw == 3 && MRemember3 == 0)
                                    {
                                        MediaPlayer.Play(Song3);
                                        MRemember3 = 1;
                                        MusicState = "Playing";
                                    }
                                    if (SongDraw == 4 && MRemember4 == 0)
                                    {
                                        MediaPlayer.Play(Song4);
                                        MRemember4 = 1;
                                        MusicState = "Playing";
                                    }

                                    if (SongDraw == 5 && MRemember5 == 0)
                                    {
                                        MediaPlayer.Play(Song5);
                                        MRemember5 = 1;
                                        MusicState = "Playing";
                                    }
                                   
                                    SongDrawn = 1;
                                }

                                // MediaPlayer.State is sampled only once every 120 frames, into
                                // MusicState. The stop checks below act on that sample, not on the
                                // live state.
                                if (MusicStateTimer == 120)
                                {
                                    // MediaPlayer.State.ToString gives the enum name, such as
                                    // "Playing" or "Stopped". The string compares below depend on
                                    // those exact names.
                                    MusicState = MediaPlayer.State.ToString(); MusicStateTimer = 0;
                                } MusicStateTimer++;


                                // When all five songs have played and the player has stopped, the
                                // round resets so every song can be drawn again. This runs before
                                // the SongDrawn reset below, so the next draw already sees the
                                // cleared flags. Example: songs 3, 1, 5, 2 and 4 play in turn;
                                // after song 4 stops, all five flags clear and the next draw may
                                // pick any song.
                                if (MRemember1 == 1 && MRemember2 == 1 && MRemember3 == 1 && MRemember4 == 1 && MRemember5 == 1 && MusicState == "Stopped")
                                {
                                    MRemember1 = 0;
                                    MRemember2 = 0;
                                    MRemember3 = 0;
                                    MRemember4 = 0;
                                    MRemember5 = 0;
                                }

                                // MusicState keeps its last sample. So a draw that lands on an
                                // already played song leaves it at "Stopped", and this step clears
                                // SongDrawn again in the same frame. Draws then repeat frame by
                                // frame until one starts a song and sets MusicState to "Playing".
                                if (MusicState == "Stopped")
                                {
                                    SongDrawn = 0;
                                }
                            }

                            // With music turned off in options, Stop is called every frame. The
                            // MRemember flags and SongDrawn keep their values, and MusicStateTimer
                            // does not advance. After music is turned back on, a new song starts
                            // once the next sample reads "Stopped", up to 120 frames later.
                            if (MusicOn == 0)
                            {
                                MediaPlayer.Stop();
                            }
                                                                                                                  

                            // A fresh Start with no level intro showing opens options from the
                            // level select or from any running level. The main screen is not among
                            // these cases, so Start on the main screen has no effect here.
                            if (gamepadstate1.IsButtonDown(Buttons.Start) && TalkScreenL1On == 0 && TalkScreenL2On == 0 && TalkScreenL3On == 0 && TalkScreenL4On == 0 && TalkScreenL5On == 0 && TalkScreenL6On == 0 && TalkScreenL7On == 0 && TalkScreenL8On == 0 && TalkScreenL9On == 0 && TalkScreenL10On == 0)
                            {
                                if (gamepadstate2.IsButtonUp(Buttons.Start))
                                {
                                    if (LevelSelectOn == 1)
                                    {
                                        LevelSelectOn = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    // A running level pauses by having its flag cleared. Its
                                    // counters, timers and FinishedLevel stay as they are, and
                                    // LastLevel, set while the level ran, lets options reopen it
                                    // and continue where it stopped.
                                    if (Level1 == 1)
                                    {
                                        Level1 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level2 == 1)
                                    {
                                        Level2 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level3 == 1)
                                    {
                                        Level3 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level4 == 1)
                                    {
                                        Level4 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level5 == 1)
                                    {
                                        Level5 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level6 == 1)
                                    {
                                        Level6 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level7 == 1)
                                    {
                                        Level7 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level8 == 1)
                                    {
                                        Level8 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    // Level9 is compared with 1 like the other levels; the value
                                    // 50 that the Level 9 block gives it at the end of a run does
                                    // not match this test.
                                    if (Level9 == 1)
                                    {
                                        Level9 = 0;
                                        OptionsScreenOn = 1;
                                    }

                                    if (Level10 == 1)
                                    {
                                        Level10 = 0;
                                        OptionsScreenOn = 1;
                                    }
                                }
                            }
                            #endregion

                        #region Main Screen      

                        #region Mouse
                        // The main screen runs while MainScreenOn is 1. It scrolls the star
                        // background, turns a three-card carousel of Start, Options and Exit with
                        // the stick, and acts on A for the selectable card.
                        if (MainScreenOn == 1)
                        {
                            // LastLevel 12 tells the options screen to reopen the main screen when
                            // it closes. Any value other than 0 also ends the title checks near
                            // the top.
                            LastLevel = 12;

                            // Six star layers move down by 6, 4 or 2 canvas units per frame. The
                            // speeds come in pairs: layers 1 and 4, layers 2 and 5, and layers 3
                            // and 6 share a speed.
                            StarBackL1VPos = StarBackL1VPos + 6;
                            StarBackL2VPos = StarBackL2VPos + 4;
                            StarBackL3VPos = StarBackL3VPos + 2;
                            StarBackL4VPos = StarBackL4VPos + 6;
                            StarBackL5VPos = StarBackL5VPos + 4;
                            StarBackL6VPos = StarBackL6VPos + 2;

                            // When a layer passes the 900-unit canvas bottom, it jumps 2000 units
                            // above its partner, so the two layers of a pair take turns. Example:
                            // layer 1 at 906 with layer 4 at -94 jumps to -2094. The same six
                            // moves and jumps repeat on the level select and the results screen.
                            if (StarBackL1VPos > 900)
                            {
                                StarBackL1VPos = StarBackL4VPos - 2000;
                            }

                            if (StarBackL4VPos > 900)
                            {
                                StarBackL4VPos = StarBackL1VPos - 2000;
                            }
                            if (StarBackL2VPos > 900)
                            {
                                StarBackL2VPos = StarBackL5VPos - 2000;
                            }
                            if (StarBackL5VPos > 900)
                            {
                                StarBackL5VPos = StarBackL2VPos - 2000;
                            }
                            if (StarBackL3VPos > 900)
                            {
                                StarBackL3VPos = StarBackL6VPos - 2000;
                            }
                            if (StarBackL6VPos > 900)
                            {
                                StarBackL6VPos = StarBackL3VPos - 2000;
                            }

                            #region New P1/P2 Buttons

                            // Stick up or down arms a one-step carousel turn (MenuTurnUp for up,
                            // MenuTurnDown for down). Only one can be armed at a time, and
                            // MenuTurnTimer must have run out. The turn itself starts on a later
                            // test that also sees the stick held in the previous pad state.
                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && MenuTurnDown == 0 && MenuTurnUp == 0 && MenuTurnTimer == 0)
                            {
                                // If the stick is let go before the previous snapshot shows it
                                // held, the arm stays set with no turn running. That arm also
                                // blocks the opposite direction until a later push in the same
                                // direction starts the turn.
                                MenuTurnUp = 1;

                            }
                            // Down arms the reverse turn under the same rules as up.
                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && MenuTurnUp == 0 && MenuTurnDown == 0 && MenuTurnTimer == 0)
                            {
                                MenuTurnDown = 1;

                            }

                            #region P1
                            // The up turn moves the centre card up and left off screen, while the
                            // next card in the cycle Start, Options, Exit grows in from a small
                            // card at the lower right. Only the section whose card is the sole one
                            // switched on can start a turn.
                            if (MenuTurnUp == 1) // up
                            {
                                #region SSStart

                                // Start is the only card switched on. The turn begins only with
                                // the stick held in the previous snapshot and MenuTurnTimer at 0.
                                // Options is placed as a 465 by 61 card at (819, 911) to grow
                                // from.
                                if (SSStartOn == 1 && SSExitOn == 0 && SSOptionsOn == 0 && SSSaveGameOn == 0)
                                {
                                    if (SSOptionsOn == 0)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.Y > 0.2f && MenuTurnTimer == 0)
                                        {
                                            // MenuTurnTimer 1 starts the lockout counted after the
                                            // carousel, and SSStartFlyUp drives the animation
                                            // below.
                                            MenuTurnTimer = 1; SSStartFlyUp = 1;
                                            // Options is switched on at once. This makes the Start
                                            // section's test false from the next frame, and it
                                            // keeps the Options section from starting its own turn
                                            // until Start is switched off.
                                            SSOptionsOn = 1;
                                            OptionsWide = 465;
                                            OptionsHeight = 61;
                                            OptionsVPos = 911;
                                            OptionsHPos = 819;
                                        }
                                    }
                                    // Start stays the selectable card for the whole turn, so
                                    // pressing A during the animation still acts as Start.
                                    SSStartSelectable = 1; SSOptionsSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 0; SSExitSelectable = 0;

                                }

                                // Each frame Start shrinks by 4 by 3 and moves 10 up and 10 left.
                                // Options grows by the same size steps and moves 10 up and left
                                // toward its slot, clamped at 633 by 187 at (399, 491). Example:
                                // each of Options' four values needs 42 frames, since (633 - 465)
                                // / 4, (187 - 61) / 3, (911 - 491) / 10 and (819 - 399) / 10 are
                                // all 42.
                                if (SSStartFlyUp == 1)
                                {
                                    // Start's size has no clamp while it flies off; over the 51
                                    // frames its width falls from 633 to 429.
                                    StartWide = StartWide - 4;
                                    StartHeight = StartHeight - 3;
                                    StartVPos = StartVPos - 10;
                                    StartHPos = StartHPos - 10;

                                    // A step can pass the target, so the inner test pins the value
                                    // there. The same clamp pattern follows for height and
                                    // position, and it repeats in every turn below.
                                    if (OptionsWide < 633)
                                    {
                                        OptionsWide = OptionsWide + 4;
                                        if (OptionsWide > 633)
                                        {
                                            OptionsWide = 633;
                                        }
                                    }

                                    if (OptionsHeight < 187)
                                    {
                                        OptionsHeight = OptionsHeight + 3;
                                        if (OptionsHeight > 187)
                                        {
                                            OptionsHeight = 187;
                                        }
                                    }


                                    if (OptionsVPos > 491)
                                    {
                                        OptionsVPos = OptionsVPos - 10;
                                        if (OptionsVPos < 491)
                                        {
                                            OptionsVPos = 491;
                                        }
                                    }

                                    if (OptionsHPos > 399)
                                    {
                                        OptionsHPos = OptionsHPos - 10;
                                        if (OptionsHPos < 399)
                                        {
                                            OptionsHPos = 399;
                                        }
                                    }
                                }


                                // The turn ends when Start is past -10 on both axes. From (399,
                                // 491) this takes 51 frames, because the vertical run is the
                                // longer one. Start's values go back to the centre slot, Options
                                // becomes the only card, and the arm is released.
                                if (StartVPos < -10 && StartHPos < -10)
                                {
                                    SSStartOn = 0; SSStartFlyUp = 0; SSOptionsOn = 1; StartHPos = 399; StartVPos = 491; StartWide = 633; StartHeight = 187;
                                    MenuTurnUp = 0;
                                }
                                #endregion

                                #region SS Options

                                // Options is the only card switched on. It is marked selectable
                                // every frame this test matches, and an up turn from here brings
                                // Exit in from the lower right, using the same steps as the Start
                                // turn.
                                if (SSOptionsOn == 1 && SSSaveGameOn == 0 && SSLoadGameOn == 0 && SSStartOn == 0 && SSExitOn == 0)
                                {
                                    SSStartSelectable = 0; SSLoadGameSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 1; SSExitSelectable = 0;
                                    if (SSExitOn == 0)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.Y > 0.2f && MenuTurnTimer == 0)
                                        {
                                            MenuTurnTimer = 1; SSOptionsFlyUp = 1;
                                            SSExitOn = 1;
                                            ExitWide = 465;
                                            ExitHeight = 61;
                                            ExitVPos = 911;
                                            ExitHPos = 819;
                                        }
                                    }
                                }

                                // Options flies off up and left while Exit grows into the centre
                                // slot, with the same step sizes and clamps as the Start turn.
                                if (SSOptionsFlyUp == 1)
                                {
                                    OptionsWide = OptionsWide - 4;
                                    OptionsHeight = OptionsHeight - 3;
                                    OptionsVPos = OptionsVPos - 10;
                                    OptionsHPos = OptionsHPos - 10;

                                    if (ExitWide < 633)
                                    {
                                        ExitWide = ExitWide + 4;
                                        if (ExitWide > 633)
                                        {
                                            ExitWide = 633;
                                        }
                                    }
                                    if (ExitHeight < 187)
                                    {
                                        ExitHeight = ExitHeight + 3;
                                        if (ExitHeight > 187)
                                        {
                                            ExitHeight = 187;
                                        }
                                    }

                                    if (ExitVPos > 491)
                                    {
                                        ExitVPos = ExitVPos - 10;
                                        if (ExitVPos < 491)
                                        {
                                            ExitVPos = 491;
                                        }
                                    }

                                    if (ExitHPos > 399)
                                    {
                                        ExitHPos = ExitHPos - 10;
                                        if (ExitHPos < 399)
                                        {
                                            ExitHPos = 399;
                                        }
                                    }
                                }

                                // This is the same 51-frame end test as the Start turn. Options'
                                // values go back to the centre slot and Exit becomes the only
                                // card.
                                if (OptionsVPos < -10 && OptionsHPos < -10)
                                {
                                    SSOptionsOn = 0; SSOptionsFlyUp = 0; SSExitOn = 1; OptionsHPos = 399; OptionsVPos = 491; OptionsWide = 633; OptionsHeight = 187;
                                    MenuTurnUp = 0;
                                }

                                #endregion

                                #region SS Exit

                                // Exit is the only card switched on. Its up turn wraps the cycle
                                // back to Start, which is placed as the small lower-right card.
                                if (SSExitOn == 1 && SSOptionsOn == 0 && SSLoadGameOn == 0 && SSSaveGameOn == 0 && SSStartOn == 0)
                                {
                                    SSStartSelectable = 0; SSLoadGameSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 0; SSExitSelectable = 1;
                                    if (SSStartOn == 0)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.Y > 0.2f && MenuTurnTimer == 0)
                                        {
                                            MenuTurnTimer = 1; SSExitFlyUp = 1;
                                            SSStartOn = 1;
                                            // Start is marked selectable as soon as the turn
                                            // begins, before it has arrived, so A during this
                                            // animation acts as Start.
                                            SSStartSelectable = 1; SSLoadGameSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 0; SSExitSelectable = 0;
                                            StartWide = 465;
                                            StartHeight = 61;
                                            StartVPos = 911;
                                            StartHPos = 819;
                                        }
                                    }
                                }

                                // Exit flies off while Start grows in, with the same steps and
                                // clamps as the other up turns.
                                if (SSExitFlyUp == 1)
                                {
                                    ExitWide = ExitWide - 4;
                                    ExitHeight = ExitHeight - 3;
                                    ExitVPos = ExitVPos - 10;
                                    ExitHPos = ExitHPos - 10;

                                    if (StartWide < 633)
                                    {
                                        StartWide = StartWide + 4;
                                        if (StartWide > 633)
                                        {
                                            StartWide = 633;
                                        }
                                    }
                                    if (StartHeight < 187)
                                    {
                                        StartHeight = StartHeight + 3;
                                        if (StartHeight > 187)
                                        {
                                            StartHeight = 187;
                                        }
                                    }

                                    if (StartVPos > 491)
                                    {
                                        StartVPos = StartVPos - 10;
                                        if (StartVPos < 491)
                                        {
                                            StartVPos = 491;
                                        }
                                    }

                                    if (StartHPos > 399)
                                    {
                                        StartHPos = StartHPos - 10;
                                        if (StartHPos < 399)
                                        {
                                            StartHPos = 399;
                                        }
                                    }
                                }

                                // At the end of this turn Exit's values are set to the small
                                // lower-right card, while the other two sections reset theirs to
                                // the centre slot. Start is then the only card switched on.
                                if (ExitVPos < -10 && ExitHPos < -10)
                                {
                                    SSExitOn = 0; SSExitFlyUp = 0; SSStartOn = 1; ExitWide = 465; ExitHeight = 61; ExitVPos = 911; ExitHPos = 819; MenuTurnUp = 0;
                                }

                                #endregion
                            }
                            #endregion

                            #region P2
                            // The down turn runs the cycle the other way: Exit to Options, Options
                            // to Start, Start to Exit. The centre card moves down and right off
                            // screen, while the previous card grows in from (-250, -160) at 200 by
                            // 0. The incoming card grows its width by 7 instead of 4, and the turn
                            // ends when that card reaches its slot, not when the outgoing card
                            // leaves.
                            if (MenuTurnDown == 1) // down
                            {
                                #region SS Exit

                                // Exit is the only card switched on; a down turn from here brings
                                // Options in from the upper left.
                                if (SSExitOn == 1 && SSOptionsOn == 0 && SSLoadGameOn == 0 && SSSaveGameOn == 0 && SSStartOn == 0)
                                {
                                    if (SSStartOn == 0)
                                    {
                                        // The turn needs the stick held down in the previous
                                        // snapshot and MenuTurnTimer at 0, just as the up turns
                                        // do.
                                        if (gamepadstate2.ThumbSticks.Left.Y < -0.2f && MenuTurnTimer == 0)
                                        {
                                            MenuTurnTimer = 1; SSExitFlyDown = 1;
                                            SSOptionsOn = 1;
                                            OptionsVPos = -160;
                                            OptionsHPos = -250;
                                            OptionsWide = 200;
                                            OptionsHeight = 0;
                                        }
                                    }
                                    // Exit stays the selectable card through the whole turn.
                                    SSStartSelectable = 0; SSLoadGameSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 0; SSExitSelectable = 1;

                                }

                                // Exit moves 10 down and 10 right per frame and shrinks, while
                                // Options grows toward the centre slot. Options needs 66 frames,
                                // set by its vertical run of 651 units at 10 per frame; its width
                                // needs 62 steps of 7 and its height 63 steps of 3.
                                if (SSExitFlyDown == 1)
                                {
                                    ExitWide = ExitWide - 4;
                                    ExitHeight = ExitHeight - 3;
                                    ExitVPos = ExitVPos + 10;
                                    ExitHPos = ExitHPos + 10;

                                    if (OptionsWide < 633)
                                    {
                                        OptionsWide = OptionsWide + 7;
                                        if (OptionsWide > 633)
                                        {
                                            OptionsWide = 633;
                                        }
                                    }

                                    if (OptionsHeight < 187)
                                    {
                                        OptionsHeight = OptionsHeight + 3;
                                        if (OptionsHeight > 187)
                                        {
                                            OptionsHeight = 187;
                                        }
                                    }


                                    if (OptionsVPos < 491)
                                    {
                                        OptionsVPos = OptionsVPos + 10;
                                        if (OptionsVPos > 491)
                                        {
                                            OptionsVPos = 491;
                                        }
                                    }

                                    if (OptionsHPos < 399)
                                    {
                                        OptionsHPos = OptionsHPos + 10;
                                        if (OptionsHPos > 399)
                                        {
                                            OptionsHPos = 399;
                                        }
                                    }

                                    // The turn ends, and the arm is released, once Options sits
                                    // exactly at (399, 491). The clamps above make that exact
                                    // match reachable.
                                    if (OptionsVPos == 491 && OptionsHPos == 399)
                                    {
                                        SSExitFlyDown = 0;
                                        MenuTurnDown = 0;
                                    }
                                }

                                // Exit is switched off only after it has dropped past 910 and
                                // Options is in place. After the 66 frames Exit is at 491 + 660 =
                                // 1151, and its values then go back to the centre slot.
                                if (ExitVPos > 910 && OptionsHPos == 399 && OptionsVPos == 491)
                                {
                                    SSExitOn = 0; ExitHPos = 399; ExitVPos = 491; ExitWide = 633; ExitHeight = 187;
                                }
                                #endregion

                                #region SS Options

                                // Options is the only card switched on; a down turn from here
                                // brings Start in from the upper left.
                                if (SSOptionsOn == 1 && SSStartOn == 0 && SSLoadGameOn == 0 && SSStartOn == 0 && SSExitOn == 0)
                                {
                                    if (SSStartOn == 0)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.Y < -0.2f && MenuTurnTimer == 0)
                                        {
                                            MenuTurnTimer = 1; SSOptionsFlyDown = 1;
                                            SSStartOn = 1;
                                            StartVPos = -160;
                                            StartHPos = -250;
                                            StartWide = 200;
                                            StartHeight = 0;
                                        }
                                    }
                                    SSStartSelectable = 0; SSOptionsSelectable = 1; SSExitSelectable = 0;
                                }

                                // This is the same motion as the Exit section, with Options
                                // leaving and Start arriving.
                                if (SSOptionsFlyDown == 1)
                                {
                                    OptionsWide = OptionsWide - 4;
                                    OptionsHeight = OptionsHeight - 3;
                                    OptionsVPos = OptionsVPos + 10;
                                    OptionsHPos = OptionsHPos + 10;

                                    if (StartWide < 633)
                                    {
                                        StartWide = StartWide + 7;
                                        if (StartWide > 633)
                                        {
                                            StartWide = 633;
                                        }
                                    }

                                    if (StartHeight < 187)
                                    {
                                        StartHeight = StartHeight + 3;
                                        if (StartHeight > 187)
                                        {
                                            StartHeight = 187;
                                        }
                                    }


                                    if (StartVPos < 491)
                                    {
                                        StartVPos = StartVPos + 10;
                                        if (StartVPos > 491)
                                        {
                                            StartVPos = 491;
                                        }
                                    }

                                    if (StartHPos < 399)
                                    {
                                        StartHPos = StartHPos + 10;
                                        if (StartHPos > 399)
                                        {
                                            StartHPos = 399;
                                        }
                                    }

                                    // The turn ends when Start reaches the centre slot exactly.
                                    if (StartVPos == 491 && StartHPos == 399)
                                    {
                                        SSOptionsFlyDown = 0;
                                        MenuTurnDown = 0;
                                    }
                                }

                                // Options is switched off once it has passed 900 and Start is in
                                // place. Here the threshold is 900 while the other two sections
                                // use 910; the 66-frame motion passes both.
                                if (OptionsVPos > 900 && StartHPos == 399 && StartVPos == 491)
                                {
                                    SSOptionsOn = 0; OptionsHPos = 399; OptionsVPos = 491; OptionsWide = 633; OptionsHeight = 187;
                                }
                                #endregion

                                #region SSStart

                                // Start is the only card switched on; a down turn from here brings
                                // Exit in from the upper left.
                                if (SSStartOn == 1 && SSExitOn == 0 && SSLoadGameOn == 0 && SSSaveGameOn == 0 && SSOptionsOn == 0)
                                {
                                    if (SSOptionsOn == 0)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.Y < -0.2f && MenuTurnTimer == 0)
                                        {
                                            MenuTurnTimer = 1; SSStartFlyDown = 1;
                                            SSExitOn = 1;
                                            ExitVPos = -160;
                                            ExitHPos = -250;
                                            ExitWide = 200;
                                            ExitHeight = 0;
                                        }
                                    }
                                    SSStartSelectable = 1; SSLoadGameSelectable = 0; SSSaveGameSelectable = 0; SSOptionsSelectable = 0; SSExitSelectable = 0;
                                }

                                // Start leaves down and to the right while Exit arrives, with the
                                // same steps as the other down turns.
                                if (SSStartFlyDown == 1)
                                {
                                    StartWide = StartWide - 4;
                                    StartHeight = StartHeight - 3;
                                    StartVPos = StartVPos + 10;
                                    StartHPos = StartHPos + 10;

                                    if (ExitWide < 633)
                                    {
                                        ExitWide = ExitWide + 7;
                                        if (ExitWide > 633)
                                        {
                                            ExitWide = 633;
                                        }
                                    }

                                    if (ExitHeight < 187)
                                    {
                                        ExitHeight = ExitHeight + 3;
                                        if (ExitHeight > 187)
                                        {
                                            ExitHeight = 187;
                                        }
                                    }


                                    if (ExitVPos < 491)
                                    {
                                        ExitVPos = ExitVPos + 10;
                                        if (ExitVPos > 491)
                                        {
                                            ExitVPos = 491;
                                        }
                                    }

                                    if (ExitHPos < 399)
                                    {
                                        ExitHPos = ExitHPos + 10;
                                        if (ExitHPos > 399)
                                        {
                                            ExitHPos = 399;
                                        }
                                    }

                                    // The turn ends when Exit reaches the centre slot exactly.
                                    if (ExitVPos == 491 && ExitHPos == 399)
                                    {
                                        SSStartFlyDown = 0;
                                        MenuTurnDown = 0;
                                    }
                                }

                                // Start is switched off after it passes 910 with Exit in place,
                                // leaving Exit as the only card switched on.
                                if (StartVPos > 910 && ExitHPos == 399 && ExitVPos == 491)
                                {
                                    SSStartOn = 0; StartHPos = 399; StartVPos = 491; StartWide = 633; StartHeight = 187;
                                }

                                #endregion

                            }
                            #endregion

                            // MenuTurnTimer counts from 1 up to 70 after a turn starts and then
                            // returns to 0; a new turn waits for 0. This outlasts both the 51-frame
                            // upward turn and the 66-frame downward turn, so a held stick cannot
                            // arm a second turn mid-animation.
                            if (MenuTurnTimer >= 1)
                                MenuTurnTimer++; if (MenuTurnTimer >= 70)
                                MenuTurnTimer = 0; // timer to keep from double input in stick

                            #region T, Q and Delay For Exit and Start Only

                            // After a down turn brings Exit in, the Start section's last write
                            // leaves Start selectable, and no armed section runs afterwards to
                            // change that. This test moves the choice to Exit whenever Exit sits
                            // in the centre slot and is the only card switched on.
                            if (ExitHPos == 399 && ExitVPos == 491 && SSStartOn == 0 && SSOptionsOn == 0)
                            {
                                SSExitSelectable = 1; SSStartSelectable = 0;
                            }

                            #endregion

                            #endregion

                            #region Main Screen (Buttons)

                            // A on a selectable card acts on release: the previous snapshot has A
                            // down and the current one has it up. Start goes to the level select.
                            if (SSStartSelectable == 1)
                            {
                                if (gamepadstate2.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate1.IsButtonUp(Buttons.A))
                                    {
                                        MainScreenOn = 0;
                                        LevelSelectOn = 1;
                                    }
                                }
                            }
                            // The load and save cards open the level select on the same release of
                            // A.
                            if (SSLoadGameSelectable == 1)
                            {
                                if (gamepadstate2.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate1.IsButtonUp(Buttons.A))
                                    {
                                        MainScreenOn = 0;
                                        LevelSelectOn = 1;
                                    }
                                }
                            }
                            if (SSSaveGameSelectable == 1)
                            {
                                if (gamepadstate2.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate1.IsButtonUp(Buttons.A))
                                    {
                                        MainScreenOn = 0;
                                        LevelSelectOn = 1;
                                    }
                                }
                            }
                            // Options acts on the press instead, and only while OptionsDelay is
                            // not 3. The options screen then waits for A to be let go before it
                            // accepts input.
                            if (SSOptionsSelectable == 1 && OptionsDelay != 3)
                            {
                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        MainScreenOn = 0;
                                        OptionsScreenOn = 1;
                                    }
                                }
                            }
                            // Exit ends the game through Game.Exit on release of A.
                            if (SSExitSelectable == 1)
                            {
                                if (gamepadstate2.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate1.IsButtonUp(Buttons.A))
                                    {
                                        this.Exit();
                                    }
                                }
                            }
                            #endregion

                        }
                        #endregion
                        #endregion

                        #region Level Selection Screen     

                        // The level select runs while LevelSelectOn is 1. Stars scroll as on the
                        // main screen, a 300 by 300 selector slides between ten level cards, and A
                        // starts the level under it.
                        if (LevelSelectOn == 1)
                        {
                            // LastLevel 11 makes the options screen return here.
                            LastLevel = 11;

                            StarBackL1VPos = StarBackL1VPos + 6;
                            StarBackL2VPos = StarBackL2VPos + 4;
                            StarBackL3VPos = StarBackL3VPos + 2;
                            StarBackL4VPos = StarBackL4VPos + 6;
                            StarBackL5VPos = StarBackL5VPos + 4;
                            StarBackL6VPos = StarBackL6VPos + 2;

                            if (StarBackL1VPos > 900)
                            {
                                StarBackL1VPos = StarBackL4VPos - 2000;
                            }

                            if (StarBackL4VPos > 900)
                            {
                                StarBackL4VPos = StarBackL1VPos - 2000;
                            }
                            if (StarBackL2VPos > 900)
                            {
                                StarBackL2VPos = StarBackL5VPos - 2000;
                            }
                            if (StarBackL5VPos > 900)
                            {
                                StarBackL5VPos = StarBackL2VPos - 2000;
                            }
                            if (StarBackL3VPos > 900)
                            {
                                StarBackL3VPos = StarBackL6VPos - 2000;
                            }
                            if (StarBackL6VPos > 900)
                            {
                                StarBackL6VPos = StarBackL3VPos - 2000;
                            }

                            // A fresh left push moves the selector one card width, 296 units, in
                            // eight frames of 37. A new move cannot start while a left move is
                            // running. TurnInputOff is set on the push even at the left edge,
                            // which freezes the pad snapshot for the next eight frames.
                            if (LSMoveLeft1 == 0)
                            {
                                if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                {
                                    TurnInputOff = 1;
                                    // HPos above 4 means there is room to the left. Example: a
                                    // move from 598 passes 561, 524 and so on and stops at 302.
                                    if (LSSelectCardHPos > 4)
                                    {
                                        LSMoveLeft1 = 1; LSMoveLeft2 = 0;
                                    }
                                }
                            }

                            if (LSMoveLeft1 == 1)
                            {
                                if (LSMoveLeft2 < 296)
                                {
                                    LSSelectCardHPos = LSSelectCardHPos - 37;
                                    LSMoveLeft2 = LSMoveLeft2 + 37;
                                }

                                // The move counter reaches exactly 296 after eight steps, which
                                // ends the move.
                                if (LSMoveLeft2 == 296)
                                {
                                    LSMoveLeft1 = 0; LSMoveLeft2 = 0;
                                }
                            }

                            // Right moves mirror left moves and are allowed while HPos is under
                            // 900.
                            if (LSMoveRight1 == 0)
                            {
                                if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                {
                                    TurnInputOff = 1;
                                    if (LSSelectCardHPos < 900)
                                    {
                                        LSMoveRight1 = 1; LSMoveRight2 = 0;
                                    }
                                }
                            }

                            if (LSMoveRight1 == 1)
                            {
                                if (LSMoveRight2 < 296)
                                {
                                    LSSelectCardHPos = LSSelectCardHPos + 37;
                                    LSMoveRight2 = LSMoveRight2 + 37;
                                }

                                if (LSMoveRight2 == 296)
                                {
                                    LSMoveRight1 = 0; LSMoveRight2 = 0;
                                }
                            }

                            // Up and down move 55 units per frame for six frames, 330 in all. Up
                            // is allowed while VPos is above 200, down while it is below 400. The
                            // snapshot freeze from TurnInputOff lasts eight frames, longer than
                            // the six-frame move, so a second push cannot be seen mid-move.
                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                            {
                                TurnInputOff = 1;
                                if (LSSelectCardVPos > 200)
                                {
                                    LSMoveUp1 = 1; LSMoveUp2 = 0;
                                }
                            }

                            if (LSMoveUp1 == 1)
                            {
                                if (LSMoveUp2 < 330)
                                {
                                    LSSelectCardVPos = LSSelectCardVPos - 55;
                                    LSMoveUp2 = LSMoveUp2 + 55;
                                }

                                if (LSMoveUp2 == 330)
                                {
                                    LSMoveUp1 = 0; LSMoveUp2 = 0;
                                }
                            }

                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                            {
                                TurnInputOff = 1;
                                if (LSSelectCardVPos < 400)
                                {
                                    LSMoveDown1 = 1; LSMoveDown2 = 0;
                                }
                            }

                            if (LSMoveDown1 == 1)
                            {
                                if (LSMoveDown2 < 330)
                                {
                                    LSSelectCardVPos = LSSelectCardVPos + 55;
                                    LSMoveDown2 = LSMoveDown2 + 55;
                                }

                                if (LSMoveDown2 == 330)
                                {
                                    LSMoveDown1 = 0; LSMoveDown2 = 0;
                                }
                            }

                            #region LS Level Select intersection (better than manual positioning)
                            // Card areas are in canvas units: five columns 296 units apart from x
                            // 6 to x 1188, and two rows at y 156 and y 484. Each card is 245 by
                            // 153.
                            Rectangle Level1Card = new Rectangle(6, 156, 245, 153);
                            Rectangle Level2Card = new Rectangle(302, 156, 245, 153);
                            Rectangle Level3Card = new Rectangle(598, 156, 245, 153);
                            Rectangle Level4Card = new Rectangle(893, 156, 245, 153);
                            Rectangle Level5Card = new Rectangle(1188, 156, 245, 153);
                            Rectangle Level6Card = new Rectangle(6, 484, 245, 153);
                            Rectangle Level7Card = new Rectangle(302, 484, 245, 153);
                            Rectangle Level8Card = new Rectangle(598, 484, 245, 153);
                            Rectangle Level9Card = new Rectangle(893, 484, 245, 153);
                            Rectangle Level10Card = new Rectangle(1188, 484, 245, 153);

                            // The selector area comes from its current position. Example: at (-24,
                            // 100) it spans x -24 to 276 and y 100 to 400 and touches Level1Card
                            // only, so A would start level 1.
                            Rectangle LSSelectCard = new Rectangle(LSSelectCardHPos, LSSelectCardVPos, 300, 300);

                            // Counts up to ten frames on arrival before A is accepted. The counter
                            // goes back to 0 only when a level is picked.
                            if (LevelSelectDelay < 10)
                            {
                                LevelSelectDelay++;
                            }

                            if (LevelSelectDelay == 10)
                            {
                                #region Level 1
                                // A level starts only when the selector overlaps its card and no
                                // other card. A selector straddling two cards picks nothing. A is
                                // taken on the press.
                                if (LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            // Hands over to Level 1, which shows its intro first.
                                            // LevelSelectDelay is set back to 0 for the next
                                            // visit.
                                            LevelSelectOn = 0; Level1 = 1; LevelSelectDelay = 0; TalkScreenL1On = 1;
                                        }
                                    }
                                }
                                #endregion

                                #region Level 2
                                // Level 2 checks only LockLevel2; this method reads that flag but
                                // never sets it.
                                if (LockLevel2 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level2 = 1; LevelSelectDelay = 0; TalkScreenL2On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 3
                                // While Level 3 is locked, A on its card opens the Marketplace for
                                // the chosen pad if IsSignedInToLive is true and the profile may
                                // buy content. Otherwise NotAllowBuy is set, and the end of Update
                                // counts it down over 300 frames. The level itself does not start.
                                if (LockLevel3 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                // The profile tests are separate ifs, but exactly
                                                // one outcome happens: the Marketplace opens, or,
                                                // for a missing right or a null profile, NotAllowBuy
                                                // is set.
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                }
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 3 starts the same way as Level 1, with its
                                // own intro.
                                if (LockLevel3 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level3 = 1; LevelSelectDelay = 0; TalkScreenL3On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 4
                                // Levels 4 to 10 repeat the locked and unlocked pair used for
                                // Level 3, each with its own exclusive card test.
                                if (LockLevel4 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 4 starts with its intro screen.
                                if (LockLevel4 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level4 = 1; LevelSelectDelay = 0; TalkScreenL4On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 5
                                // While Level 5 is locked, A on its card takes the Marketplace or
                                // NotAllowBuy branch.
                                if (LockLevel5 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 5 starts with its intro screen.
                                if (LockLevel5 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level5 = 1; LevelSelectDelay = 0; TalkScreenL5On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 6
                                // While Level 6 is locked, A on its card takes the same purchase
                                // branch.
                                if (LockLevel6 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 6 starts with its intro screen.
                                if (LockLevel6 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level6 = 1; LevelSelectDelay = 0; TalkScreenL6On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 7
                                // Level 7's card is the first in the second row, at (302, 484);
                                // the locked branch is the same as the others.
                                if (LockLevel7 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 7 starts with its intro screen.
                                if (LockLevel7 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level7 = 1; LevelSelectDelay = 0; TalkScreenL7On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 8
                                // While Level 8 is locked, A on its card takes the purchase
                                // branch.
                                if (LockLevel8 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 8 starts with its intro screen.
                                if (LockLevel8 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level8 = 1; LevelSelectDelay = 0; TalkScreenL8On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 9
                                // While Level 9 is locked, A on its card takes the purchase
                                // branch.
                                if (LockLevel9 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 9 starts with its intro screen.
                                if (LockLevel9 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level9Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level10Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level9 = 1; LevelSelectDelay = 0; TalkScreenL9On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Level 10
                                // Level 10's card is the last one, at (1188, 484); the locked
                                // branch is the same as the others.
                                if (LockLevel10 == 1)
                                {
                                    if (LSSelectCard.Intersects(Level10Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }

                                // When unlocked, Level 10 starts with its intro screen, and
                                // closing that intro starts its clock.
                                if (LockLevel10 == 0)
                                {
                                    if (LSSelectCard.Intersects(Level10Card) && !LSSelectCard.Intersects(Level1Card) && !LSSelectCard.Intersects(Level2Card) && !LSSelectCard.Intersects(Level3Card) && !LSSelectCard.Intersects(Level4Card) && !LSSelectCard.Intersects(Level5Card) && !LSSelectCard.Intersects(Level6Card) && !LSSelectCard.Intersects(Level7Card) && !LSSelectCard.Intersects(Level8Card) && !LSSelectCard.Intersects(Level9Card))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                LevelSelectOn = 0; Level10 = 1; LevelSelectDelay = 0; TalkScreenL10On = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }

                            #endregion
                        }
                        #endregion                       

                        #region Options Screen

                        // The options screen runs while OptionsScreenOn is 1. The stick walks a
                        // list of slots, and after a short release delay, A, Start or B act on the
                        // chosen slot.
                        if (OptionsScreenOn == 1)
                        {
                            // LastLevel2 at 5 is what sends the calibration panel's Start back to
                            // options.
                            LastLevel2 = 5;
                            #region LS Buttons

                            // A fresh down push lowers OptionsSSlot by one, stopping at 1. Outside
                            // trial mode slot 4 is skipped in both directions. Example: down from
                            // 5 gives 4, which is moved on to 3; up from 3 gives 4, which is moved
                            // on to 5.
                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                            {
                                if (!Guide.IsTrialMode)
                                {
                                    // If the slot is 4 outside trial mode, the first test leaves
                                    // it and the next moves it to 3, so even that case steps past
                                    // 4.
                                    if (OptionsSSlot == 4 || OptionsSSlot < 2) { }
                                    else OptionsSSlot--;

                                    if (OptionsSSlot == 4)
                                    {
                                        OptionsSSlot = 3;
                                    }
                                } if (Guide.IsTrialMode)
                                {
                                    if (OptionsSSlot < 2) { }
                                    else OptionsSSlot--;
                                }
                            }

                            // A fresh up push raises the slot by one until it passes 5, so the
                            // highest slot reached this way is 6.
                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                            {
                                if (!Guide.IsTrialMode)
                                {
                                    if (OptionsSSlot == 4 || OptionsSSlot > 5) { }
                                    else OptionsSSlot++;

                                    if (OptionsSSlot == 4)
                                    {
                                        OptionsSSlot = 5;
                                    }
                                }

                                if (Guide.IsTrialMode)
                                {
                                    if (OptionsSSlot > 5) { }
                                    else OptionsSSlot++;
                                }
                            }

                            // Each slot has its own selector rectangle in canvas units, rewritten
                            // every frame from OptionsSSlot. Slots 1 to 4 sit in a column at x
                            // 614, from y 788 for slot 1 up to y 465 for slot 4.
                            if (OptionsSSlot == 1)
                            {
                                SelectOHPos = 614; SelectOVPos = 788; SelectOWidth = 478; SelectOHeight = 102;
                            }

                            if (OptionsSSlot == 2)
                            {
                                SelectOHPos = 614; SelectOVPos = 682; SelectOWidth = 813; SelectOHeight = 102;
                            }

                            if (OptionsSSlot == 3)
                            {
                                SelectOHPos = 614; SelectOVPos = 569; SelectOWidth = 656; SelectOHeight = 111;
                            }

                            if (OptionsSSlot == 4)
                            {
                                SelectOHPos = 614; SelectOVPos = 465; SelectOWidth = 718; SelectOHeight = 105;
                            }

                            // Slots 5 and 6 sit on the right at x 1184, above the column.
                            if (OptionsSSlot == 5)
                            {
                                SelectOHPos = 1184; SelectOVPos = 347; SelectOWidth = 183; SelectOHeight = 100;
                            }

                            if (OptionsSSlot == 6)
                            {
                                SelectOHPos = 1184; SelectOVPos = 237; SelectOWidth = 183; SelectOHeight = 100;
                            }

                            if (OptionsSSlot == 7)
                            {
                                SelectOHPos = 1185; SelectOVPos = 131; SelectOWidth = 175; SelectOHeight = 100;
                            }

                            // The actions below wait for OptionsDelay to reach 3, which takes
                            // three frames with A up in both snapshots. So the A that opened
                            // options is ignored until it is let go, and each action that sets
                            // OptionsDelay back to 0 restarts the wait.
                            if (OptionsDelay == 3)
                            {
                                #region Purple/Pink
                                // A fresh Start closes options and reopens the screen named by
                                // LastLevel: 1 to 10 for a level, 11 for the level select, 12 for
                                // the main screen. It is held off while the calibration panel is
                                // open, while a storage pause runs, or while a save or load is
                                // pending.
                                if (gamepadstate1.IsButtonDown(Buttons.Start) && BBackOn == 0 && StoragePauseOn == 0 && StoragePauseStarted == 0 && !GameSaveRequested && !GameLoadRequested)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.Start))
                                    {
                                        OptionsScreenOn = 0;
                                        SelectOVPos = 630;

                                        // Only the flag of the remembered screen is raised. A
                                        // level resumes with its counters as they were when
                                        // options opened.
                                        if (LastLevel == 1)
                                        {
                                            Level1 = 1;
                                        }

                                        if (LastLevel == 2)
                                        {
                                            Level2 = 1;
                                        }

                                        if (LastLevel == 3)
                                        {
                                            Level3 = 1;
                                        }

                                        if (LastLevel == 4)
                                        {
                                            Level4 = 1;
                                        }

                                        if (LastLevel == 5)
                                        {
                                            Level5 = 1;
                                        }

                                        if (LastLevel == 6)
                                        {
                                            Level6 = 1;
                                        }

                                        if (LastLevel == 7)
                                        {
                                            Level7 = 1;
                                        }

                                        if (LastLevel == 8)
                                        {
                                            Level8 = 1;
                                        }

                                        if (LastLevel == 9)
                                        {
                                            Level9 = 1;
                                        }

                                        if (LastLevel == 10)
                                        {
                                            Level10 = 1;
                                        }

                                        if (LastLevel == 11)
                                        {
                                            LevelSelectOn = 1;
                                        }

                                        if (LastLevel == 12)
                                        {
                                            MainScreenOn = 1;
                                        }

                                        // OptionsDelay goes back to 0, so the next visit again
                                        // waits for A to be let go.
                                        OptionsDelay = 0;
                                    }
                                }
                                #endregion

                                #region Controller
                                // B does exactly what Start does above, under the same conditions.
                                if (gamepadstate1.IsButtonDown(Buttons.B) && BBackOn == 0 && StoragePauseOn == 0 && StoragePauseStarted == 0 && !GameSaveRequested && !GameLoadRequested)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.B))
                                    {
                                        OptionsScreenOn = 0;
                                        SelectOVPos = 630;

                                        if (LastLevel == 1)
                                        {
                                            Level1 = 1;
                                        }

                                        if (LastLevel == 2)
                                        {
                                            Level2 = 1;
                                        }

                                        if (LastLevel == 3)
                                        {
                                            Level3 = 1;
                                        }

                                        if (LastLevel == 4)
                                        {
                                            Level4 = 1;
                                        }

                                        if (LastLevel == 5)
                                        {
                                            Level5 = 1;
                                        }

                                        if (LastLevel == 6)
                                        {
                                            Level6 = 1;
                                        }

                                        if (LastLevel == 7)
                                        {
                                            Level7 = 1;
                                        }

                                        if (LastLevel == 8)
                                        {
                                            Level8 = 1;
                                        }

                                        if (LastLevel == 9)
                                        {
                                            Level9 = 1;
                                        }

                                        if (LastLevel == 10)
                                        {
                                            Level10 = 1;
                                        }

                                        if (LastLevel == 11)
                                        {
                                            LevelSelectOn = 1;
                                        }

                                        if (LastLevel == 12)
                                        {
                                            MainScreenOn = 1;
                                        }

                                        OptionsDelay = 0;
                                    }
                                }
                                #endregion

                                // While the selector rectangle is at y 760, the stick switches it
                                // between x 810 and x 110, as long as OptionsMoveTrigger is 0.
                                if (SelectOVPos == 760 && SelectOHPos == 810)
                                {
                                    if (gamepadstate1.ThumbSticks.Left.X < -0.1f && OptionsMoveTrigger == 0)
                                    {
                                        SelectOHPos = 110; SelectOVPos = 760;
                                    }
                                }

                                if (SelectOVPos == 760 && SelectOHPos == 110)
                                {
                                    if (gamepadstate1.ThumbSticks.Left.X > 0.1f && OptionsMoveTrigger == 0)
                                    {
                                        SelectOHPos = 810; SelectOVPos = 760;
                                    }
                                }



                                #region checks

                                #region Exit game
                                // Slot 1 exits the game on a fresh press of A.
                                if (OptionsSSlot == 1)
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            this.Exit();
                                        }
                                    }
                                }
                                #endregion

                                #region Main Menu
                                // Slot 3 acts on release of A, not on the press. It returns to the
                                // remembered screen the same way Start does, but without Start's
                                // panel and storage conditions.
                                if (OptionsSSlot == 3)
                                {
                                    if (gamepadstate2.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonUp(Buttons.A))
                                        {
                                            OptionsScreenOn = 0;
                                            SelectOVPos = 630;

                                            if (LastLevel == 1)
                                            {
                                                Level1 = 1;
                                            }

                                            if (LastLevel == 2)
                                            {
                                                Level2 = 1;
                                            }

                                            if (LastLevel == 3)
                                            {
                                                Level3 = 1;
                                            }

                                            if (LastLevel == 4)
                                            {
                                                Level4 = 1;
                                            }

                                            if (LastLevel == 5)
                                            {
                                                Level5 = 1;
                                            }

                                            if (LastLevel == 6)
                                            {
                                                Level6 = 1;
                                            }

                                            if (LastLevel == 7)
                                            {
                                                Level7 = 1;
                                            }

                                            if (LastLevel == 8)
                                            {
                                                Level8 = 1;
                                            }

                                            if (LastLevel == 9)
                                            {
                                                Level9 = 1;
                                            }

                                            if (LastLevel == 10)
                                            {
                                                Level10 = 1;
                                            }

                                            if (LastLevel == 11)
                                            {
                                                LevelSelectOn = 1;
                                            }

                                            if (LastLevel == 12)
                                            {
                                                MainScreenOn = 1;
                                            }

                                            OptionsDelay = 0;
                                        }
                                    }
                                }
                                #endregion

                                #region Back
                                // Slot 5 opens the calibration panel on a press of A and closes
                                // options. When the panel's Start is pressed, it sees LastLevel2
                                // at 5 and reopens options.
                                if (OptionsSSlot == 5)
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            BBackOn = 1;
                                            OptionsScreenOn = 0; OptionsDelay = 0;
                                        }
                                    }
                                }
                                #endregion

                                #region Music Off
                                // Slot 6 turns music off on the press of A and back on on the
                                // release. Each action sets OptionsDelay to 0, so the other half
                                // of the same tap falls inside the delay and is ignored. When
                                // music is already off, the press finds MusicOn at 0 and does
                                // nothing, and the release turns it on.
                                if (OptionsSSlot == 6)
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            if (MusicOn == 1)
                                            {
                                                MusicOn = 0; OptionsDelay = 0;
                                            }
                                        }
                                    }
                                }

                                if (OptionsSSlot == 6)
                                {
                                    if (gamepadstate2.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonUp(Buttons.A))
                                        {
                                            if (MusicOn == 0)
                                            {
                                                MusicOn = 1; OptionsDelay = 0;
                                            }
                                        }
                                    }
                                }
                                #endregion




                                // Slot 2, on release of A, clears the timed levels' countdowns and
                                // scores, the Level 10 ticket and clock, the card counts and
                                // Level1RunOnce, then goes to the main screen. LastLevel is left
                                // as it was.
                                if (OptionsSSlot == 2)
                                {
                                    if (gamepadstate2.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonUp(Buttons.A))
                                        {
                                            // With each countdown at 4 and its timer at 60, the
                                            // first countdown frame steps at once, from 4 to 3.
                                            Level7CountDown = 4; Level7Score = 50; Level7Timer = 60; Level7TimeRemaining = 60;
                                            Level8CountDown = 4; Level8Score = 50; Level8Timer = 60; Level8TimeRemaining = 60;
                                            Level9CountDown = 4; Level9Score = 50; Level9Timer = 60; Level9TimeRemaining = 60;
                                            PyramidCount = 0; PyramidDelay = 0;
                                            Level10 = 0; Level10ClockM = 2; Level10ClockS = 30;
                                            Ticket1HighlightOn = 0; Ticket2HighlightOn = 0; Ticket3HighlightOn = 0;
                                            Level10DrawRotateNum = 0;
                                            // RVClock goes back to 100 and VaultMove to 350, the
                                            // values the levels start from. Setting LevelDelay to
                                            // 0 on the next step gives the card levels their
                                            // five-frame start delay again.
                                            RVClock = 100; Selected = 0; VaultMove = 350; Level1RunOnce = 0;
                                            LevelDelay = 0; CardsRemaining = 10; OptionsDelay = 0; OptionsScreenOn = 0;
                                            MainScreenOn = 1; Accuracy = 0; RealAccuracy = 0; TotalCards = 0; CorrectCards = 0;
                                            L10WinNumbers = 0; Level10TicketN1 = 7; Level10TicketN2 = 7; Level10TicketN3 = 7;
                                            Level10GenN1 = 0; Level10GenN2 = 0; Level10GenN3 = 0;
                                            SelectOHPos = 810; SelectOVPos = 630;
                                        }
                                    }
                                }

                                #region Buy Game
                                // Slot 4 can be reached only in trial mode. It offers the same
                                // Marketplace path as a locked level card.
                                if (Guide.IsTrialMode)
                                {
                                    if (OptionsSSlot == 4)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive && Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        Guide.ShowMarketplace(PlayerIndexT1);
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] != null)
                                                {
                                                    if (!Gamer.SignedInGamers[PlayerIndexT1].IsSignedInToLive || !Gamer.SignedInGamers[PlayerIndexT1].Privileges.AllowPurchaseContent)
                                                    {
                                                        NotAllowBuy = 1;
                                                    }
                                                } if (Gamer.SignedInGamers[PlayerIndexT1] == null)
                                                    NotAllowBuy = 1;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #endregion
                            }

                            // The delay counts only on frames with A up in both snapshots, so
                            // holding A keeps it below 3. Example: after the release frame, the
                            // next three up-up frames raise it to 1, 2 and 3, and actions are live
                            // from the frame after that.
                            if (OptionsDelay < 3 && gamepadstate1.IsButtonUp(Buttons.A) && gamepadstate2.IsButtonUp(Buttons.A))
                            {
                                OptionsDelay++;
                            }
                            #endregion
                        }
                        #endregion

                        #region Level 1 (All Info)

                        // Level 1 runs while Level1 is 1: an intro screen, then ten rounds of
                        // picking one of two vaults, then a finish press that hands over to the
                        // results.
                        if (Level1 == 1)
                        {
                            // LastLevel 1 lets options reopen this level.
                            LastLevel = 1;

                            // The intro waits five frames and then closes on a fresh A.
                            // TalkScreenDelay is shared by all ten intros and set back to 0 each
                            // time one closes.
                            if (TalkScreenL1On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            TalkScreenL1On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL1On == 0)
                            {
                                #region Level 1 Random Locations
                                // The first hidden vault is drawn here: Next(2) gives 0 or 1, the
                                // index of the correct vault. Level1RunOnce stays 1 until the
                                // options reset sets it back, so later visits keep the current
                                // VaultCard.
                                if (Level1RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    VaultCard = VaultRandom.Next(2);

                                    Level1RunOnce = 1;
                                }
                                #endregion
                                #region Level 1 Delay
                                // LevelDelay gives five frames before play starts. It is shared by
                                // levels 1 to 6, and only the options reset sets it back to 0.
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    // A fresh Random is built on every frame of play; it is used
                                    // only when a new round draws the next vault.
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 1 Code
                                    if (FinishedLevel == 0)
                                    {
                                        // After a pick, VaultMove runs from 350 down to 50 in
                                        // steps of 10, which takes 30 frames. Picks need VaultMove
                                        // at 350 and the next round needs it at 50, so the two
                                        // never overlap.
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        // A fresh push moves the selector 225 units left or right.
                                        // Example: from 750, right gives 975 and then 1200, which
                                        // is not under 1140, so it stops there; left from 750
                                        // gives 525, which is not above 740.
                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        // The rows are y 10, 303 and 596, stepped one at a time on
                                        // fresh pushes; other values are left alone.
                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        // The vaults sit one row down, at y 313, and the selector
                                        // is 225 by 293. Example: at (750, 303) the selector spans
                                        // x 750 to 975 and touches Vault1 only, because Vault2
                                        // starts at 975 and edges that only meet do not count; at
                                        // y 10 it reaches down only to 303 and touches no vault.
                                        Rectangle Vault1 = new Rectangle(750, 20 + 293, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20 + 293, 205, 273);
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 225, 293);

                                        if (CardsRemaining != 0)
                                        {
                                            // A pick counts the card and compares VaultCard with
                                            // this vault's index, 0 for Vault1. Exactly one of
                                            // CorrectCards and WrongCards goes up.
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        // Vault2 answers to index 1 in the block below.
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            // Once the reveal has reached 50, holding A starts the
                                            // next round and draws a new vault. This tests held A,
                                            // but the pick checks above run earlier in the frame
                                            // and need VaultMove at 350, so the same press does
                                            // not also pick. After the last card CardsRemaining is
                                            // 0 and this is skipped, which leaves only the finish
                                            // press.
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        VaultCard = VaultRandom.Next(2);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        // Accuracy is the share of correct picks in percent.
                                        // Example: 7 correct out of 10 gives 70. It is computed
                                        // only once a card has been picked, so TotalCards is never
                                        // 0 here.
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    // RealAccuracy is the integer score that the results screen
                                    // turns into bar lengths.
                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    // After finishing, A held on any frame clears Level1 and
                                    // resets CardsRemaining to 10. It tests held state, so if the
                                    // finishing press is still held on the next frame, it closes
                                    // the level at once. The results block runs while
                                    // FinishedLevel is 1, with or without Level1.
                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level1 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    // After the tenth pick has been revealed, a fresh A finishes
                                    // the level. Level 1 also raises FLPercentOn, which is cleared
                                    // when the results are dismissed.
                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                FinishedLevel = 1;
                                                FLPercentOn = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            // ScoreL1 marks Level 1 as the run the results belong to. It is set on
                            // every frame the level runs, stays set after Level1 is cleared, and
                            // is cleared when the results are dismissed.
                            ScoreL1 = 1;
                        }
                        #endregion
                        #region Level 2 (All Info)

                        // Level 2 is Level 1 with three vaults in one row, so VaultCard ranges
                        // from 0 to 2.
                        if (Level2 == 1)
                        {
                            LastLevel = 2;

                            if (TalkScreenL2On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL2On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL2On == 0)
                            {
                                #region Level 2 Random Locations
                                // Level2RunOnce is not set back in this method, so only the first
                                // visit draws here; later rounds draw when the round resets.
                                if (Level2RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    // Next(3) gives 0, 1 or 2.
                                    VaultCard = VaultRandom.Next(3);

                                    Level2RunOnce = 1;
                                }
                                #endregion
                                #region Level 2 Delay
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 2 Code
                                    if (FinishedLevel == 0)
                                    {
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        Rectangle Vault1 = new Rectangle(750, 20 + 293, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20 + 293, 205, 273);
                                        // Vault3 at x 1200 is under the rightmost position the
                                        // selector can reach.
                                        Rectangle Vault3 = new Rectangle(1200, 20 + 293, 205, 273);
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 225, 293);

                                        if (CardsRemaining != 0)
                                        {
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault3) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 2)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 2)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        // Each new round draws from all three vaults.
                                                        VaultCard = VaultRandom.Next(3);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level2 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                // Finishing here raises FinishedLevel only;
                                                // FLPercentOn is left as it was.
                                                FinishedLevel = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            ScoreL2 = 1;
                        }
                        #endregion
                        #region Level 3 (All Info)

                        // Level 3 adds a second row: three vaults at y 313 and Vault4 at (750,
                        // 606), so VaultCard ranges from 0 to 3.
                        if (Level3 == 1)
                        {
                            LastLevel = 3;

                            if (TalkScreenL3On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate1.IsButtonDown(Buttons.A))
                                    {
                                        if (gamepadstate2.IsButtonUp(Buttons.A))
                                        {
                                            TalkScreenL3On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL3On == 0)
                            {
                                #region Level 3 Random Locations
                                if (Level3RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    VaultCard = VaultRandom.Next(4);

                                    Level3RunOnce = 1;
                                }
                                #endregion
                                #region Level 3 Delay
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 3 Code
                                    if (FinishedLevel == 0)
                                    {
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        Rectangle Vault1 = new Rectangle(750, 20 + 293, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20 + 293, 205, 273);
                                        Rectangle Vault3 = new Rectangle(1200, 20 + 293, 205, 273);
                                        // Vault4 is reached with the selector at (750, 596), which
                                        // spans y 596 to 889 and covers the vault's 606 to 879.
                                        Rectangle Vault4 = new Rectangle(750, 313 + 293, 205, 273);
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 225, 293);

                                        if (CardsRemaining != 0)
                                        {
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault3) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 2)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 2)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault4) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 3)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 3)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        VaultCard = VaultRandom.Next(4);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level3 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                FinishedLevel = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            ScoreL3 = 1;
                        }
                        #endregion
                        #region Level 4 (All Info)

                        // Level 4 has five vaults: the top row of three and two below, with
                        // indices 0 to 4.
                        if (Level4 == 1)
                        {
                            LastLevel = 4;

                            if (TalkScreenL4On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL4On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL4On == 0)
                            {
                                #region Level 4 Random Locations
                                if (Level4RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    // Next(5) gives 0 to 4.
                                    VaultCard = VaultRandom.Next(5);

                                    Level4RunOnce = 1;
                                }
                                #endregion
                                #region Level 4 Delay
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 4 Code
                                    if (FinishedLevel == 0)
                                    {
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        Rectangle Vault1 = new Rectangle(750, 20 + 293, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20 + 293, 205, 273);
                                        Rectangle Vault3 = new Rectangle(1200, 20 + 293, 205, 273);
                                        Rectangle Vault4 = new Rectangle(750, 313 + 293, 205, 273);
                                        // Vault5 is reached with the selector at (975, 596).
                                        Rectangle Vault5 = new Rectangle(975, 313 + 293, 205, 273);
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 225, 293);

                                        if (CardsRemaining != 0)
                                        {
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault3) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 2)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 2)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault4) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 3)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 3)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault5) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 4)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 4)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        VaultCard = VaultRandom.Next(5);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level4 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                FinishedLevel = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            ScoreL4 = 1;
                        }

                        #endregion
                        #region Level 5 (All Info)

                        // Level 5 fills both rows with six vaults, indices 0 to 5.
                        if (Level5 == 1)
                        {
                            LastLevel = 5;

                            if (TalkScreenL5On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL5On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL5On == 0)
                            {
                                #region Level 5 Random Locations
                                if (Level5RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    VaultCard = VaultRandom.Next(6);

                                    Level5RunOnce = 1;
                                }
                                #endregion
                                #region Level 5 Delay
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 5 Code
                                    if (FinishedLevel == 0)
                                    {
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        Rectangle Vault1 = new Rectangle(750, 20 + 293, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20 + 293, 205, 273);
                                        Rectangle Vault3 = new Rectangle(1200, 20 + 293, 205, 273);
                                        Rectangle Vault4 = new Rectangle(750, 313 + 293, 205, 273);
                                        Rectangle Vault5 = new Rectangle(975, 313 + 293, 205, 273);
                                        // Vault6 is reached with the selector at (1200, 596).
                                        Rectangle Vault6 = new Rectangle(1200, 313 + 293, 205, 273);
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 225, 293);

                                        if (CardsRemaining != 0)
                                        {
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault3) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 2)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 2)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault4) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 3)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 3)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault5) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 4)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 4)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault6) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 5)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 5)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        VaultCard = VaultRandom.Next(6);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level5 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                FinishedLevel = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            ScoreL5 = 1;
                        }

                        #endregion
                        #region Level 6 (All Info)

                        // Level 6 uses a three-by-three grid starting at y 20, nine vaults with
                        // indices 0 to 8, and a selector the same size as a vault.
                        if (Level6 == 1)
                        {
                            LastLevel = 6;

                            if (TalkScreenL6On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL6On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL6On == 0)
                            {
                                #region Level 6 Random Locations
                                if (Level6RunOnce == 0)
                                {
                                    Random VaultRandom = new Random();
                                    VaultCard = VaultRandom.Next(9);

                                    Level6RunOnce = 1;
                                }
                                #endregion
                                #region Level 6 Delay
                                if (LevelDelay < 5)
                                {
                                    LevelDelay++;
                                }

                                if (LevelDelay == 5)
                                {
                                    Random VaultRandom = new Random();
                                    #endregion
                                    #region Level 6 Code
                                    if (FinishedLevel == 0)
                                    {
                                        if (Selected == 1)
                                        {
                                            if (VaultMove > 50)
                                            {
                                                VaultMove = VaultMove - 10;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X < -0.2f && gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            if (SelectHPos > 740)
                                            {
                                                SelectHPos = SelectHPos - 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.X > 0.2f && gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            if (SelectHPos < 1140)
                                            {
                                                SelectHPos = SelectHPos + 225;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y < -0.2f && gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 596;
                                            }
                                            else if (SelectVPos == 10)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        if (gamepadstate1.ThumbSticks.Left.Y > 0.2f && gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                        {
                                            if (SelectVPos == 303)
                                            {
                                                SelectVPos = 10;
                                            }
                                            else if (SelectVPos == 596)
                                            {
                                                SelectVPos = 303;
                                            }
                                        }

                                        // Here the rows are at y 20, 313 and 606, so all three
                                        // selector rows reach a vault. Example: the selector at
                                        // (975, 10) spans y 10 to 283 and touches Vault2, which
                                        // spans y 20 to 293, and no other vault.
                                        Rectangle Vault1 = new Rectangle(750, 20, 205, 273);
                                        Rectangle Vault2 = new Rectangle(975, 20, 205, 273);
                                        Rectangle Vault3 = new Rectangle(1200, 20, 205, 273);
                                        Rectangle Vault4 = new Rectangle(750, 313, 205, 273);
                                        Rectangle Vault5 = new Rectangle(975, 313, 205, 273);
                                        Rectangle Vault6 = new Rectangle(1200, 313, 205, 273);
                                        Rectangle Vault7 = new Rectangle(750, 606, 205, 273);
                                        Rectangle Vault8 = new Rectangle(975, 606, 205, 273);
                                        Rectangle Vault9 = new Rectangle(1200, 606, 205, 273);
                                        // The selector is 205 by 273; at x 750 it ends at 955,
                                        // short of Vault2 at 975.
                                        Rectangle Select1 = new Rectangle(SelectHPos, SelectVPos, 205, 273);

                                        if (CardsRemaining != 0)
                                        {
                                            if (Select1.Intersects(Vault1) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 0)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 0)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault2) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 1)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 1)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault3) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 2)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 2)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault4) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 3)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 3)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault5) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 4)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 4)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault6) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 5)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 5)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault7) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 6)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 6)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault8) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 7)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 7)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }

                                            if (Select1.Intersects(Vault9) && VaultMove == 350)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                                    {
                                                        Selected = 1;
                                                        TotalCards++;
                                                        CardsRemaining--;
                                                        if (VaultCard == 8)
                                                        {
                                                            CorrectCards++;
                                                        } if (VaultCard != 8)
                                                        {
                                                            WrongCards++;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (CardsRemaining != 0)
                                        {
                                            if (VaultMove == 50)
                                            {
                                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                                {
                                                    {
                                                        Selected = 0;
                                                        VaultMove = 350;
                                                        // Each new round draws from all nine vaults.
                                                        VaultCard = VaultRandom.Next(9);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (TotalCards > 0)
                                    {
                                        Accuracy = CorrectCards * 100 / TotalCards;
                                    }

                                    RealAccuracy = Convert.ToInt32(Accuracy);

                                    if (FinishedLevel == 1)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            FinishedLevel = 1;
                                            Level6 = 0; CardsRemaining = 10;
                                        }
                                    }

                                    if (CardsRemaining == 0 && VaultMove == 50)
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            if (gamepadstate2.IsButtonUp(Buttons.A))
                                            {
                                                FinishedLevel = 1;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            ScoreL6 = 1;
                        }
                        #endregion
                        #region Level 7 (All Info)

                        // Level 7 is a timed round: a countdown, then about a minute in which a
                        // three-digit clock value drifts between random targets from 80 to 119.
                        // Each target under 100 scores a point and each target above 100 loses
                        // one.
                        if (Level7 == 1)
                        {
                            LastLevel = 7;

                            if (TalkScreenL7On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL7On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL7On == 0)
                            {
                                #region Level 7 Code

                                // During the countdown Digit2 shows the count as read before this
                                // frame's step. Level7Timer cycles, and the count drops each time
                                // it reads 60. Example, after the options reset (count 4, timer
                                // 60): the count drops on the first frame and then every 61
                                // frames, reaching 0 on frame 184.
                                if (Level7CountDown > 0)
                                {
                                    Digit3On = 0;
                                    Digit2 = Level7CountDown;
                                    if (Level7Timer == 60)
                                    {
                                        Level7CountDown--;
                                    } if (Level7Timer >= 61)
                                    {
                                        Level7Timer = 0;
                                    }
                                    Level7Timer++;
                                }

                                if (Level7CountDown == 0)
                                {
                                    // NewTimeGT and OldTimeGT are the Seconds part of total game
                                    // time, 0 to 59, taken at the top and the bottom of each
                                    // frame. Their difference is non-zero only on the frame the
                                    // seconds value ticks over, so one second is counted per tick.
                                    // At the wrap from 59 to 0 the test is false and that tick is
                                    // not counted.
                                    if (NewTimeGT > OldTimeGT)
                                    {
                                        Level7SecondsPassed = NewTimeGT - OldTimeGT;
                                    }

                                    // Level7TimeRemaining falls by one per counted second. Starting
                                    // at 60, it reaches -1 after 61 counted seconds, which ends the
                                    // level.
                                    if (Level7SecondsPassed != 0)
                                    {
                                        Level7TimeRemaining--;
                                        Level7SecondsPassed = 0;
                                    }

                                    Digit3On = 1;

                                    // During play Level7Timer also paces the targets: at 0 the old
                                    // target is kept, and at 1 a new one is drawn and scored.
                                    if (Level7Timer == 0)
                                    {
                                        RVCOld = RVCNew;
                                    }
                                    if (Level7Timer == 1)
                                    {
                                        Random ClockChangeD1 = new Random();
                                        RVCNew = ClockChangeD1.Next(80, 120);
                                        // Next(80, 120) gives 80 to 119, so a target of exactly
                                        // 100 scores nothing. Example: 35 targets under 100, 20
                                        // above and 5 at 100 take the score from 50 to 65.
                                        if (RVCNew < 100) Level7Score++;
                                        if (RVCNew > 100) Level7Score--;
                                    }
                                    // RVClock steps one unit per frame toward the new target, in
                                    // the direction the target moved from the old one. Example:
                                    // old 110 and new 95 with RVClock at 110 counts down to 95 in
                                    // 15 frames. If RVClock had only reached 105 and the new
                                    // target is 108, the target fell, and RVClock is not above
                                    // 108, so it stays at 105.
                                    if (RVCOld < RVCNew)
                                    {
                                        if (RVClock < RVCNew)
                                        {
                                            RVClock++;
                                        }
                                    }
                                    if (RVCOld > RVCNew)
                                    {
                                        if (RVClock > RVCNew)
                                        {
                                            RVClock--;
                                        }
                                    }
                                    // The timer advances and wraps after 60, so a new target is
                                    // drawn every 61 frames.
                                    Level7Timer++;
                                    if (Level7Timer >= 61)
                                    {
                                        Level7Timer = 0;
                                    }
                                    // The clock value is split into display digits, and Digit1On
                                    // shows the leading 1 for 100 and above. Example: 107 gives
                                    // Digit1On 1, Digit1 1, Digit2 0 and Digit3 7. RVClock starts
                                    // at 100 and only moves toward targets from 80 to 119, so it
                                    // stays inside this table.
                                    if (RVClock == 80)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 0;
                                    }
                                    if (RVClock == 81)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 1;
                                    }
                                    if (RVClock == 82)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 2;
                                    }
                                    if (RVClock == 83)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 3;
                                    }
                                    if (RVClock == 84)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 4;
                                    }
                                    if (RVClock == 85)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 5;
                                    }
                                    if (RVClock == 86)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 6;
                                    }
                                    if (RVClock == 87)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 7;
                                    }
                                    if (RVClock == 88)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 8;
                                    }
                                    if (RVClock == 89)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 9;
                                    }



                                    // For 90 to 99 the leading digit stays hidden and Digit2 is 9.
                                    if (RVClock == 90)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 0;
                                    }
                                    if (RVClock == 91)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 1;
                                    }
                                    if (RVClock == 92)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 2;
                                    }
                                    if (RVClock == 93)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 3;
                                    }
                                    if (RVClock == 94)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 4;
                                    }
                                    if (RVClock == 95)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 5;
                                    }
                                    if (RVClock == 96)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 6;
                                    }
                                    if (RVClock == 97)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 7;
                                    }
                                    if (RVClock == 98)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 8;
                                    }
                                    if (RVClock == 99)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 9;
                                    }



                                    // For 100 to 109 the leading 1 is shown and Digit2 is 0.
                                    if (RVClock == 100)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 0;
                                    }
                                    if (RVClock == 101)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 1;
                                    }
                                    if (RVClock == 102)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 2;
                                    }
                                    if (RVClock == 103)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 3;
                                    }
                                    if (RVClock == 104)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 4;
                                    }
                                    if (RVClock == 105)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 5;
                                    }
                                    if (RVClock == 106)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 6;
                                    }
                                    if (RVClock == 107)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 7;
                                    }
                                    if (RVClock == 108)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 8;
                                    }
                                    if (RVClock == 109)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 9;
                                    }



                                    // For 110 to 119 Digit2 is 1.
                                    if (RVClock == 110)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 0;
                                    }
                                    if (RVClock == 111)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 1;
                                    }
                                    if (RVClock == 112)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 2;
                                    }
                                    if (RVClock == 113)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 3;
                                    }
                                    if (RVClock == 114)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 4;
                                    }
                                    if (RVClock == 115)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 5;
                                    }
                                    if (RVClock == 116)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 6;
                                    }
                                    if (RVClock == 117)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 7;
                                    }
                                    if (RVClock == 118)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 8;
                                    }
                                    if (RVClock == 119)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 9;
                                    }



                                    // 120 is in the table, although targets stop at 119.
                                    if (RVClock == 120)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 2; Digit3 = 0;
                                    }
                                }
                                #endregion

                                // The round ends when the remaining time reaches -1. The score
                                // becomes the result, the countdown is set to 3 for the next run,
                                // and FinishedLevel hands over to the results. Level7Score goes
                                // back to 50 on the level select.
                                if (Level7TimeRemaining == -1)
                                {
                                    RealAccuracy = Level7Score;

                                    Level7 = 0; Level7TimeRemaining = 60;
                                    Level7CountDown = 3;
                                    FinishedLevel = 1;
                                }

                            }

                            ScoreL7 = 1;
                        }

                        #endregion
                        #region Level 8 (All Info)

                        // Level 8 repeats Level 7 with the scoring turned around: a target above
                        // 100 earns a point and one below loses one.
                        if (Level8 == 1)
                        {
                            LastLevel = 8;

                            if (TalkScreenL8On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL8On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL8On == 0)
                            {
                                #region Level 8 Code

                                if (Level8CountDown > 0)
                                {
                                    Digit3On = 0;
                                    Digit2 = Level8CountDown;
                                    if (Level8Timer == 60)
                                    {
                                        Level8CountDown--;
                                    } if (Level8Timer >= 61)
                                    {
                                        Level8Timer = 0;
                                    }
                                    Level8Timer++;
                                }

                                if (Level8CountDown == 0)
                                {
                                    if (NewTimeGT > OldTimeGT)
                                    {
                                        Level8SecondsPassed = NewTimeGT - OldTimeGT;
                                    }

                                    if (Level8SecondsPassed != 0)
                                    {
                                        Level8TimeRemaining--;
                                        Level8SecondsPassed = 0;
                                    }

                                    Digit3On = 1;

                                    if (Level8Timer == 0)
                                    {
                                        RVCOld = RVCNew;
                                    }
                                    if (Level8Timer == 1)
                                    {
                                        Random ClockChangeD1 = new Random();
                                        RVCNew = ClockChangeD1.Next(80, 120);
                                        // Example: 35 targets above 100 and 20 below take the
                                        // score from 50 to 65; a target of exactly 100 changes
                                        // nothing.
                                        if (RVCNew > 100) Level8Score++;
                                        if (RVCNew < 100) Level8Score--;
                                    }
                                    if (RVCOld < RVCNew)
                                    {
                                        if (RVClock < RVCNew)
                                        {
                                            RVClock++;
                                        }
                                    }
                                    if (RVCOld > RVCNew)
                                    {
                                        if (RVClock > RVCNew)
                                        {
                                            RVClock--;
                                        }
                                    }
                                    Level8Timer++;
                                    if (Level8Timer >= 61)
                                    {
                                        Level8Timer = 0;
                                    }
                                    if (RVClock == 80)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 0;
                                    }
                                    if (RVClock == 81)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 1;
                                    }
                                    if (RVClock == 82)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 2;
                                    }
                                    if (RVClock == 83)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 3;
                                    }
                                    if (RVClock == 84)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 4;
                                    }
                                    if (RVClock == 85)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 5;
                                    }
                                    if (RVClock == 86)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 6;
                                    }
                                    if (RVClock == 87)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 7;
                                    }
                                    if (RVClock == 88)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 8;
                                    }
                                    if (RVClock == 89)
                                    {
                                        Digit1On = 0; Digit2 = 8; Digit3 = 9;
                                    }



                                    if (RVClock == 90)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 0;
                                    }
                                    if (RVClock == 91)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 1;
                                    }
                                    if (RVClock == 92)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 2;
                                    }
                                    if (RVClock == 93)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 3;
                                    }
                                    if (RVClock == 94)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 4;
                                    }
                                    if (RVClock == 95)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 5;
                                    }
                                    if (RVClock == 96)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 6;
                                    }
                                    if (RVClock == 97)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 7;
                                    }
                                    if (RVClock == 98)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 8;
                                    }
                                    if (RVClock == 99)
                                    {
                                        Digit1On = 0; Digit2 = 9; Digit3 = 9;
                                    }



                                    if (RVClock == 100)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 0;
                                    }
                                    if (RVClock == 101)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 1;
                                    }
                                    if (RVClock == 102)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 2;
                                    }
                                    if (RVClock == 103)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 3;
                                    }
                                    if (RVClock == 104)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 4;
                                    }
                                    if (RVClock == 105)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 5;
                                    }
                                    if (RVClock == 106)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 6;
                                    }
                                    if (RVClock == 107)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 7;
                                    }
                                    if (RVClock == 108)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 8;
                                    }
                                    if (RVClock == 109)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 0; Digit3 = 9;
                                    }



                                    if (RVClock == 110)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 0;
                                    }
                                    if (RVClock == 111)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 1;
                                    }
                                    if (RVClock == 112)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 2;
                                    }
                                    if (RVClock == 113)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 3;
                                    }
                                    if (RVClock == 114)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 4;
                                    }
                                    if (RVClock == 115)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 5;
                                    }
                                    if (RVClock == 116)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 6;
                                    }
                                    if (RVClock == 117)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 7;
                                    }
                                    if (RVClock == 118)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 8;
                                    }
                                    if (RVClock == 119)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 1; Digit3 = 9;
                                    }



                                    if (RVClock == 120)
                                    {
                                        Digit1On = 1; Digit1 = 1; Digit2 = 2; Digit3 = 0;
                                    }
                                }
                                #endregion

                                // This is the same end as Level 7: the result is the score, the
                                // countdown is set back to 3, and the results screen takes over.
                                if (Level8TimeRemaining == -1)
                                {
                                    RealAccuracy = Level8Score;

                                    Level8 = 0; Level8TimeRemaining = 60;
                                    Level8CountDown = 3;
                                    FinishedLevel = 1;
                                }
                            }

                            ScoreL8 = 1;
                        }

                        #endregion
                        #region Level 9 (All Info)
                        // Level 9 runs a random walk on PyramidCount from 1 to 15 and pulls the
                        // score toward a level set by that count. The score at the end of the
                        // minute is the result.
                        if (Level9 == 1)
                        {
                            LastLevel = 9;

                            if (TalkScreenL9On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            TalkScreenL9On = 0; TalkScreenDelay = 0;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL9On == 0)
                            {
                                #region Level 9 Code    

                                if (Level9CountDown > 0)
                                {
                                    Digit3On = 0;
                                    Digit2 = Level9CountDown;

                                    if (Level9Timer == 60)
                                    {
                                        Level9CountDown--;
                                    } if (Level9Timer >= 61)
                                    {
                                        Level9Timer = 0;
                                    }

                                    Level9Timer++;
                                }

                                if (Level9CountDown == 0)
                                {
                                    // Every frame the score keeps a tenth of itself plus 50, and
                                    // the pyramid term below is then added, so the score settles
                                    // near a value set by PyramidCount instead of piling up.
                                    // Example: from 50, the first frame gives 50 / 10 + 50 = 55
                                    // before the term is added.
                                    Level9Score = Level9Score / 10 + 50;                                                                                                                
                                    if (NewTimeGT > OldTimeGT)
                                    {
                                        Level9SecondsPassed = NewTimeGT - OldTimeGT;
                                    }

                                    if (Level9SecondsPassed != 0)
                                    {
                                        Level9TimeRemaining--;
                                        Level9SecondsPassed = 0;
                                    }

                                    // PyramidDelay runs 1, 2 and is reset at 2, so the walk takes
                                    // a step on every other frame.
                                    PyramidDelay++;
                                    if (PyramidDelay == 1)
                                    {
                                        Random PyramidX = new Random();
                                        // Next(2) gives 0 to walk down or 1 to walk up.
                                        PyramidDirection = PyramidX.Next(2);
                                    }

                                    if (PyramidDelay == 1)
                                    {
                                        if (PyramidDirection == 0)
                                        {
                                            // Down stops at 1 and up stops at 15. From 0, the
                                            // value the options reset sets, only an up step
                                            // changes the count.
                                            if (PyramidCount > 1)
                                                PyramidCount--;
                                        }
                                    }
                                    if (PyramidDelay == 1)
                                    {
                                        if (PyramidDirection == 1)
                                        {
                                            if (PyramidCount < 15)
                                                PyramidCount++;
                                        }
                                    }
                                    if (PyramidDelay == 2)
                                    {
                                        PyramidDelay = 0;
                                    }

                                    // The term is 8 minus PyramidCount: +7 at 1, 0 at 8 and -7 at
                                    // 15. At a count of 0 nothing is added.
                                    if (PyramidCount == 1) Level9Score = Level9Score + 7;
                                    if (PyramidCount == 2) Level9Score = Level9Score + 6;
                                    if (PyramidCount == 3) Level9Score = Level9Score + 5;
                                    if (PyramidCount == 4) Level9Score = Level9Score + 4;
                                    if (PyramidCount == 5) Level9Score = Level9Score + 3;
                                    if (PyramidCount == 6) Level9Score = Level9Score + 2;
                                    if (PyramidCount == 7) Level9Score = Level9Score + 1;
                                    if (PyramidCount == 8) Level9Score = Level9Score;
                                    if (PyramidCount == 9) Level9Score = Level9Score - 1;
                                    if (PyramidCount == 10) Level9Score = Level9Score - 2;
                                    if (PyramidCount == 11) Level9Score = Level9Score - 3;
                                    if (PyramidCount == 12) Level9Score = Level9Score - 4;
                                    if (PyramidCount == 13) Level9Score = Level9Score - 5;
                                    if (PyramidCount == 14) Level9Score = Level9Score - 6;
                                    if (PyramidCount == 15) Level9Score = Level9Score - 7;
                                    #endregion
                                }
                            }

                            ScoreL9 = 1;

                            // This end check sits outside the intro test, but Level9TimeRemaining
                            // only changes after the countdown. At the end, the score becomes the
                            // result and is put back to 50 for the next run.
                            if (Level9TimeRemaining == -1)
                            {
                                RealAccuracy = Level9Score;

                                // Level9 is given 50 here rather than 0; any value other than 1
                                // stops this block from running.
                                Level9 = 50; Level9TimeRemaining = 60;
                                Level9CountDown = 3;
                                FinishedLevel = 1;
                                // Only this level raises FLPointsOn; dismissing the results clears
                                // it.
                                FLPointsOn = 1;
                                Level9Score = 50;
                            }
                        }

                        #endregion
                        #region Level 10 (All Info)

                        // Level 10 is a three-digit ticket. The player sets three digits with the
                        // stick while a clock runs; the numbers spin near the end and are then
                        // drawn, and each matching digit is worth 33.
                        if (Level10 == 1)
                        {
                            LastLevel = 10;

                            // ScoreL10 is set even while the intro is showing.
                            ScoreL10 = 1;

                            if (TalkScreenL10On == 1)
                            {
                                if (TalkScreenDelay < 5)
                                {
                                    TalkScreenDelay++;
                                }

                                if (TalkScreenDelay == 5)
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (gamepadstate1.IsButtonDown(Buttons.A))
                                        {
                                            // Closing the intro starts the clock; nothing else in
                                            // this method starts it.
                                            TalkScreenL10On = 0; TalkScreenDelay = 0; Level10ClockOn = 1;
                                        }
                                    }
                                }
                            }

                            if (TalkScreenL10On == 0)
                            {
                                // Digits can be edited until the draw sets Level10ClockM to 3.
                                // Level10ArHpos picks the digit: 525 for the first, 670 for the
                                // second and 815 for the third.
                                if (Level10ClockM != 3)
                                {
                                    if (Level10ArHpos == 525)
                                    {
                                        // A fresh up push raises the digit, stopping at 9, and a
                                        // fresh down push lowers it, stopping at 0. Each digit
                                        // starts at 7 after the level select resets it.
                                        if (Level10TicketN1 < 9)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                                {
                                                    Level10TicketN1++;
                                                }
                                            }
                                        }

                                        if (Level10TicketN1 > 0)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                                {
                                                    Level10TicketN1--;
                                                }
                                            }
                                        }
                                    }

                                    if (Level10ArHpos == 670)
                                    {
                                        if (Level10TicketN2 < 9)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                                {
                                                    Level10TicketN2++;
                                                }
                                            }
                                        }

                                        if (Level10TicketN2 > 0)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                                {
                                                    Level10TicketN2--;
                                                }
                                            }
                                        }
                                    }

                                    if (Level10ArHpos == 815)
                                    {
                                        if (Level10TicketN3 < 9)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y > 0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y < 0.2f)
                                                {
                                                    Level10TicketN3++;
                                                }
                                            }
                                        }

                                        if (Level10TicketN3 > 0)
                                        {
                                            if (gamepadstate1.ThumbSticks.Left.Y < -0.2f)
                                            {
                                                if (gamepadstate2.ThumbSticks.Left.Y > -0.2f)
                                                {
                                                    Level10TicketN3--;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Left and right move the arrow 145 units between 525 and 815,
                                // giving three positions. The arrow can still move after the draw.
                                if (Level10ArHpos < 815)
                                {
                                    if (gamepadstate1.ThumbSticks.Left.X > 0.2f)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.X < 0.2f)
                                        {
                                            Level10ArHpos = Level10ArHpos + 145;
                                        }
                                    }
                                }

                                if (Level10ArHpos > 525)
                                {
                                    if (gamepadstate1.ThumbSticks.Left.X < -0.2f)
                                    {
                                        if (gamepadstate2.ThumbSticks.Left.X > -0.2f)
                                        {
                                            Level10ArHpos = Level10ArHpos - 145;
                                        }
                                    }
                                }

                                // Counted seconds advance Level10ClockS, using the same tick test
                                // as the timed levels.
                                if (Level10ClockOn == 1)
                                {
                                    if (NewTimeGT > OldTimeGT)
                                    {
                                        Level10SecondsPassed = NewTimeGT - OldTimeGT;
                                    }

                                    if (Level10SecondsPassed != 0)
                                    {
                                        Level10ClockS++;

                                        Level10SecondsPassed = 0;
                                    }
                                }

                                // From second 50 the three generated numbers spin until the draw,
                                // each stepping from 0 to 9 and wrapping every frame. After a
                                // reset the clock starts at 30, so spinning begins 20 counted
                                // seconds in and the draw comes 10 seconds later.
                                if (Level10ClockS == 50)
                                {
                                    Level10DrawRotateNum = 1;
                                }

                                if (Level10DrawRotateNum == 1)
                                {
                                    Level10GenN1++;
                                    if (Level10GenN1 == 10)
                                    {
                                        Level10GenN1 = 0;
                                    }
                                    Level10GenN2++;
                                    if (Level10GenN2 == 10)
                                    {
                                        Level10GenN2 = 0;
                                    }
                                    Level10GenN3++;
                                    if (Level10GenN3 == 10)
                                    {
                                        Level10GenN3 = 0;
                                    }
                                }

                                // At second 60 the spin stops, the clock is marked done with
                                // minutes 3 and seconds 0, and three digits are drawn with Next(0,
                                // 10), each 0 to 9. Setting seconds back to 0 keeps the draw to
                                // this one frame.
                                if (Level10ClockS == 60)
                                {
                                    Level10DrawRotateNum = 0; Level10ClockM = 3; Level10ClockS = 0; Level10ClockOn = 0;

                                    Random RNG = new Random();
                                    Level10GenN1 = RNG.Next(0, 10);
                                    Level10GenN2 = RNG.Next(0, 10);
                                    Level10GenN3 = RNG.Next(0, 10);

                                    // Each digit that matches its ticket place adds 33 to
                                    // RealAccuracy, which the level select set to 0. Example: two
                                    // matches give 66.
                                    if (Level10GenN1 == Level10TicketN1)
                                    {
                                        L10WinNumbers++;
                                        Ticket1HighlightOn = 1; RealAccuracy = RealAccuracy + 33;
                                    }

                                    if (Level10GenN2 == Level10TicketN2)
                                    {
                                        L10WinNumbers++;
                                        Ticket2HighlightOn = 1; RealAccuracy = RealAccuracy + 33;
                                    }

                                    if (Level10GenN3 == Level10TicketN3)
                                    {
                                        L10WinNumbers++;
                                        Ticket3HighlightOn = 1; RealAccuracy = RealAccuracy + 33;
                                    }

                                    // Three matches add up to 99, so this case sets the result to
                                    // 100.
                                    if (Ticket1HighlightOn == 1 && Ticket2HighlightOn == 1 && Ticket3HighlightOn == 1)
                                    {
                                        RealAccuracy = 100;
                                    }
                                }

                                // After the draw, a fresh A closes the level and hands over to the
                                // results; the clock goes back to 2 minutes 30 seconds for the
                                // next run. Before the draw this press does nothing.
                                if (gamepadstate1.IsButtonDown(Buttons.A))
                                {
                                    if (gamepadstate2.IsButtonUp(Buttons.A))
                                    {
                                        if (Level10ClockM == 3)
                                        {
                                            Level10 = 0;

                                            Level10ClockM = 2; Level10ClockS = 30;
                                            Ticket1HighlightOn = 0; Ticket2HighlightOn = 0; Ticket3HighlightOn = 0;
                                            FinishedLevel = 1;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Point Level Select Menu

                        // Each level's score row starts at 215 canvas units, scaled to pixels by
                        // TX. Example: with TX 0.8, every start point is 172.
                        ScoreStartingPointL1 = (int)(215f * TX);
                        ScoreStartingPointL2 = (int)(215f * TX);
                        ScoreStartingPointL3 = (int)(215f * TX);
                        ScoreStartingPointL4 = (int)(215f * TX);
                        ScoreStartingPointL5 = (int)(215f * TX);
                        ScoreStartingPointL6 = (int)(215f * TX);
                        ScoreStartingPointL7 = (int)(215f * TX);
                        ScoreStartingPointL8 = (int)(215f * TX);
                        ScoreStartingPointL9 = (int)(215f * TX);
                        ScoreStartingPointL10 = (int)(215f * TX);


                        // The results screen runs while FinishedLevel is 1, whatever the other
                        // screen flags are. Stars scroll, two bar lengths are set from
                        // RealAccuracy, and a growing bar is stored in the finished level's
                        // history.
                        if (FinishedLevel == 1)
                        {
                            StarBackL1VPos = StarBackL1VPos + 6;
                            StarBackL2VPos = StarBackL2VPos + 4;
                            StarBackL3VPos = StarBackL3VPos + 2;
                            StarBackL4VPos = StarBackL4VPos + 6;
                            StarBackL5VPos = StarBackL5VPos + 4;
                            StarBackL6VPos = StarBackL6VPos + 2;

                            if (StarBackL1VPos > 900)
                            {
                                StarBackL1VPos = StarBackL4VPos - 2000;
                            }

                            if (StarBackL4VPos > 900)
                            {
                                StarBackL4VPos = StarBackL1VPos - 2000;
                            }
                            if (StarBackL2VPos > 900)
                            {
                                StarBackL2VPos = StarBackL5VPos - 2000;
                            }
                            if (StarBackL5VPos > 900)
                            {
                                StarBackL5VPos = StarBackL2VPos - 2000;
                            }
                            if (StarBackL3VPos > 900)
                            {
                                StarBackL3VPos = StarBackL6VPos - 2000;
                            }
                            if (StarBackL6VPos > 900)
                            {
                                StarBackL6VPos = StarBackL3VPos - 2000;
                            }

                            // Bars use two units per percent: WhiteBar4 is the score part and
                            // WhiteBar3 the rest. Example: RealAccuracy 70 gives WhiteBar4 140 and
                            // WhiteBar3 60.
                            WhiteBar3 = (100 - RealAccuracy) * 2;
                            WhiteBar4 = RealAccuracy * 2;

                            // Every level whose ScoreL flag is 1 has its history array written at
                            // its current slot. The slot is written on every frame, so it ends up
                            // holding the final grown length of WhiteBar5.
                            if (ScoreL1 == 1)
                            {
                                Level1Array[CurrentWhiteBarL1] = WhiteBar5;
                            }

                            if (ScoreL2 == 1)
                            {
                                Level2Array[CurrentWhiteBarL2] = WhiteBar5;
                            }

                            if (ScoreL3 == 1)
                            {
                                Level3Array[CurrentWhiteBarL3] = WhiteBar5;
                            }

                            if (ScoreL4 == 1)
                            {
                                Level4Array[CurrentWhiteBarL4] = WhiteBar5;
                            }

                            if (ScoreL5 == 1)
                            {
                                Level5Array[CurrentWhiteBarL5] = WhiteBar5;
                            }

                            if (ScoreL6 == 1)
                            {
                                Level6Array[CurrentWhiteBarL6] = WhiteBar5;
                            }

                            if (ScoreL7 == 1)
                            {
                                Level7Array[CurrentWhiteBarL7] = WhiteBar5;
                            }

                            if (ScoreL8 == 1)
                            {
                                Level8Array[CurrentWhiteBarL8] = WhiteBar5;
                            }

                            if (ScoreL9 == 1)
                            {
                                Level9Array[CurrentWhiteBarL9] = WhiteBar5;
                            }

                            if (ScoreL10 == 1)
                            {
                                Level10Array[CurrentWhiteBarL10] = WhiteBar5;
                            }

                            // WhiteBar5 and WhiteBar6 grow by one per frame until WhiteBar6
                            // reaches WhiteBar4. Example: at 70 percent that takes 140 frames, and
                            // at 100 percent 200 frames, both inside the 210-frame delay.
                            if (WhiteBar6 < WhiteBar4)
                            {
                                WhiteBar5++;
                                WhiteBar6++;
                            }

                            #region Delay
                            // FinishedLevelDelay counts to 210 frames, 3.5 seconds at 60 frames
                            // per second, before the prompt appears and the exit press is allowed.
                            if (FinishedLevelDelay < 210)
                            {
                                FinishedLevelDelay++;
                            }
                            #endregion
                        }

                        // FinishedLevelDelay is set back to 0 when the results are dismissed, so
                        // both of these tests pass only on the results screen.
                        if (FinishedLevelDelay == 210)
                        {
                            DisplayPressS = 1;
                        }

                        // Dismissal acts on release of A. It returns to the level select and
                        // clears the results state and bars.
                        if (FinishedLevelDelay == 210)
                        {
                            if (gamepadstate2.IsButtonDown(Buttons.A))
                            {
                                if (gamepadstate1.IsButtonUp(Buttons.A))
                                {
                                    LevelSelectOn = 1;
                                    FinishedLevel = 0;
                                    DisplayPressS = 0;
                                    FinishedLevelDelay = 0;

                                    FLPointsOn = 0;
                                    FLPercentOn = 0;
                                    WhiteBar5 = 0;
                                    WhiteBar6 = 0;

                                    // The history slot moves forward for each level whose ScoreL
                                    // flag is set, so that level's next run writes to the next
                                    // entry.
                                    if (ScoreL1 == 1)
                                        CurrentWhiteBarL1++;

                                    if (ScoreL2 == 1)
                                        CurrentWhiteBarL2++;

                                    if (ScoreL3 == 1)
                                        CurrentWhiteBarL3++;

                                    if (ScoreL4 == 1)
                                        CurrentWhiteBarL4++;

                                    if (ScoreL5 == 1)
                                        CurrentWhiteBarL5++;

                                    if (ScoreL6 == 1)
                                        CurrentWhiteBarL6++;

                                    if (ScoreL7 == 1)
                                        CurrentWhiteBarL7++;

                                    if (ScoreL8 == 1)
                                        CurrentWhiteBarL8++;

                                    if (ScoreL9 == 1)
                                        CurrentWhiteBarL9++;

                                    if (ScoreL10 == 1)
                                        CurrentWhiteBarL10++;

                                    ScoreL1 = 0;
                                    ScoreL2 = 0;
                                    ScoreL3 = 0;
                                    ScoreL4 = 0;
                                    ScoreL5 = 0;
                                    ScoreL6 = 0;
                                    ScoreL7 = 0;
                                    ScoreL8 = 0;
                                    ScoreL9 = 0;
                                    ScoreL10 = 0;
                                    ChartShifted = 0;
                                }
                            }
                        }
                        #endregion

                        // While the level select shows, the shared card counters, the Level 7 and
                        // Level 8 scores and the Level 10 ticket are reset every frame, so each
                        // level starts from these values. Level 9's score is reset at the end of
                        // its own run instead.
                        if (LevelSelectOn == 1)
                        {
                            #region LSSet To 0

                            Accuracy = 0;
                            RealAccuracy = 0;
                            TotalCards = 0;
                            CorrectCards = 0;

                            Level7Score = 50;
                            Level8Score = 50;

                            L10WinNumbers = 0;
                            // 7 is the starting digit for each ticket place.
                            Level10TicketN1 = 7;
                            Level10TicketN2 = 7;
                            Level10TicketN3 = 7;
                            Level10GenN1 = 0;
                            Level10GenN2 = 0;
                            Level10GenN3 = 0;

                            #endregion
                        }
                        }

                        // Runs whenever the game section runs, even while the title shows. In
                        // trial mode levels 3 to 10 are locked and the overlay flag is raised;
                        // outside trial mode they are unlocked. Guide.IsTrialMode is read every
                        // frame, so the levels unlock as soon as it reports false.
                        if (!Guide.IsTrialMode)
                        {
                            LockLevel3 = 0;
                            LockLevel4 = 0;
                            LockLevel5 = 0;
                            LockLevel6 = 0;
                            LockLevel7 = 0;
                            LockLevel8 = 0;
                            LockLevel9 = 0;
                            LockLevel10 = 0;
                            LockedOverlayOn = 0;
                        } if (Guide.IsTrialMode)
                        {
                            LockLevel3 = 1;
                            LockLevel4 = 1;
                            LockLevel5 = 1;
                            LockLevel6 = 1;
                            LockLevel7 = 1;
                            LockLevel8 = 1;
                            LockLevel9 = 1;
                            LockLevel10 = 1;
                            LockedOverlayOn = 1;
                        }
                    }
                }
                #endregion

                // Saved at the bottom of the frame, so that the next frame's NewTimeGT, read at
                // the top, can be compared with it for the one-second ticks.
                OldTimeGT = gameTime.TotalGameTime.Seconds;
                // The second snapshot is taken at the end of the frame and serves as the previous
                // state in the next frame's edge tests. It is skipped during a storage pause and
                // while TurnInputOff is 2 or more, so during a freeze it is refreshed only on the
                // frame that set TurnInputOff.
                if (StoragePauseOn == 0) {
                    if (TurnInputOff == 0 || TurnInputOff == 1) {
                        gamepadstate2 = GamePad.GetState(PlayerIndexT1);
                    }
                }
                // TurnInputOff counts up from 1 and returns to 0 after it reaches 10. Example: set
                // to 1 on frame N, it reads 2 to 9 at the top of frames N+1 to N+8, so
                // gamepadstate1 keeps frame N's state for those eight frames and no fresh push can
                // be seen; frame N+9 reads the pad again.
                if (TurnInputOff >= 1) TurnInputOff++;
                if (TurnInputOff >= 10) TurnInputOff = 0;

                #region New MS Renewal Save                
                // StoragePauseStarted latches whenever a save or load request is pending.
                // StoragePauseFrames counts the frames of the pause that follows.
                if (GameLoadRequested)
                {                   
                    StoragePauseStarted = 1;
                }

                if (GameSaveRequested)
                {
                    StoragePauseStarted = 1;
                }

                if (StoragePauseStarted == 1)
                {
                    // StoragePauseFrames counts only while a pause is latched.
                    StoragePauseFrames++;
                }

                // For the first 120 frames of a storage pause, StoragePauseOn = 1. This stops pad
                // reads, stops the title screen from being raised, and blocks Start and B from
                // leaving the options screen.
                if (StoragePauseFrames < 120 && StoragePauseStarted == 1)
                {
                    StoragePauseOn = 1;
                }

                // After 120 frames the pause ends as soon as the last measured frame rate is 60 or
                // more, and at 240 frames in any case. If a save or load request is still pending,
                // StoragePauseStarted is set again on the next frame and a new pause starts from
                // StoragePauseFrames = 0.
                if (frameRate >= 60 && StoragePauseFrames >= 120)
                {
                    StoragePauseOn = 0; StoragePauseStarted = 0; StoragePauseFrames = 0;
                }

                if (StoragePauseFrames >= 240)
                {
                    StoragePauseOn = 0; StoragePauseStarted = 0; StoragePauseFrames = 0;
                }
                #endregion
            

                #region NotAllowBuy Stuff
                // NotAllowBuy stays 1 for 300 frames, five seconds at 60 frames per second, after
                // a blocked purchase, and then clears. Setting it again while it is already 1 does
                // not restart the count.
                if (NotAllowBuy == 1)
                {
                    NotAllowBuy2++;

                    if (NotAllowBuy2 >= 300)
                    {
                        NotAllowBuy = 0;
                        NotAllowBuy2 = 0;
                    }
                }
                #endregion


            }

            // base.Update lets the Game base class update its game components. It runs on every
            // frame except the one where the load path returns early because no save file exists.
            base.Update(gameTime);
            
        }


    }
}
