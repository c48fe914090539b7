/*
 * Draws one frame of the game from integer flag fields. It clears to black, opens a single
 * SpriteBatch pass and draws each screen whose flag equals 1, with later draws covering earlier
 * ones. Screens inside the GameOn branch draw only while TitleScreenOn is 0, and each flag there
 * is tested on its own, so several screens can stack in one frame. Every rectangle and text
 * position is laid out in a 1440 by 900 design space and mapped to pixels through the shared TX,
 * WOS, VOS, TTW and TTH values. Besides drawing, the method changes only frameCounter, the chart
 * starting points with the ChartShifted latch, and NewNotSInSwitch, and it ends by masking
 * everything outside the design area with GreenBox strips.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Audio;

namespace torrovo
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The XNA Game loop calls this once per frame after Update. Everything it shows is decided
        /// by fields it reads, so changing what appears means changing those flag and position
        /// fields, not this method's control flow. Layering comes only from call order inside the
        /// one Begin/End pair.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // One more frame drawn; Update turns the count into frameRate once a second.
            frameCounter++;
            // Clearing to black first means any pixel that no texture covers this frame shows
            // black rather than the previous frame's contents.
            GraphicsDevice.Clear(Color.Black);
            // Begin() with no arguments uses SpriteSortMode.Deferred with alpha blending, so each
            // sprite lands on top of those drawn before it. The layerDepth of 1 passed to every
            // DrawString below has no effect in this mode. Every Draw in this method has to stay
            // between this call and End.
            sbObject.Begin();
            // Screen flags are ints tested against 1, so any other value, not just 0, leaves the
            // screen undrawn. PressA, BlueBackground and TitleScreen sit outside the GameOn check
            // and draw whatever GameOn holds.
            if (PressAOn == 1)
            {
                // Worked mapping for a full-screen image: x = (0 * TX + WOS) * TTW and width =
                // 1440 * TX * TTW. With TX = 0.5, WOS = 20 and TTW = 2, x = 40 and width = 1440.
                // WOS and VOS are added before the TTW/TTH multiply, so those factors scale them
                // but TX does not. The int casts drop any fractional part of each result.
                sbObject.Draw(PressA, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
            }
            if (BBackOn == 1)
            {
                // This is drawn after PressA, so when both flags are 1 the blue background covers
                // PressA.
                sbObject.Draw(BlueBackground, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                // AspectBias and HorizontalShift are printed as plain numbers on the blue
                // background, one at y = 400 and one at y = 635.
                sbObject.DrawString(SFObject, AspectBias.ToString(), new Vector2((450 * TX + WOS) * TTW, (400 * TX + VOS) * TTH), Color.Black, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                sbObject.DrawString(SFObject, HorizontalShift.ToString(), new Vector2((450 * TX + WOS) * TTW, (635 * TX + VOS) * TTH), Color.Black, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
            }
            if (TitleScreenOn == 1)
            {
                // The title image is a full design-area image drawn above PressA and
                // BlueBackground when more than one of these flags is set.
                sbObject.Draw(TitleScreen, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
            }

            // GameOn gates every menu, level and overlay up to the buy error. StoragePauseOn, the
            // storage notice and the border masks after this block draw regardless of it.
            if (GameOn == 1)
            {
                // Requiring TitleScreenOn == 0 keeps game screens from covering the title image.
                // While it is 1, only PressA, BlueBackground and the title can draw, even with
                // GameOn at 1.
                if (TitleScreenOn == 0)
                {
                    // Each screen flag in this block is checked on its own rather than in an else
                    // chain. If two flags are 1, both screens draw and the one tested later covers
                    // the earlier.
                    if (MainScreenOn == 1)
                    {


                        // Star background scrolling
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL1VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        // The three star textures are each drawn twice: L1 to L3 at StarBackL1VPos
                        // to StarBackL3VPos, then again at StarBackL4VPos to StarBackL6VPos. Every
                        // copy is 2000 design units tall against a 900-unit area. These positions
                        // are only read here, and a copy whose position is below -2000 or at 900
                        // or more lies fully outside the design area.
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL2VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL3VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        // The second set reuses the same textures. When a pair's positions differ
                        // by exactly 2000, the two copies meet edge to edge; any other difference
                        // leaves a gap or an overlap between them.
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL4VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL5VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL6VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);

                        // Main Menu Background
                        sbObject.Draw(MainScreen, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        // Each menu entry draws only while its SS flag is 1. It takes its whole
                        // rectangle from its own HPos, VPos, Wide and Height fields, in design
                        // units, and it draws after MainScreen so it sits on top of it.
                        if (SSStartOn == 1) { sbObject.Draw(Start, new Rectangle((int)((StartHPos * TX + WOS) * TTW), (int)((StartVPos * TX + VOS) * TTH), (int)(StartWide * TX * TTW), (int)(StartHeight * TX * TTH)), Color.White); }
                        if (SSLoadGameOn == 1) { sbObject.Draw(LoadGame, new Rectangle((int)((LoadGameHPos * TX + WOS) * TTW), (int)((LoadGameVPos * TX + VOS) * TTH), (int)(LoadGameWide * TX * TTW), (int)(LoadGameHeight * TX * TTH)), Color.White); }
                        if (SSSaveGameOn == 1) { sbObject.Draw(SaveGame, new Rectangle((int)((SaveGameHPos * TX + WOS) * TTW), (int)((SaveGameVPos * TX + VOS) * TTH), (int)(SaveGameWide * TX * TTW), (int)(SaveGameHeight * TX * TTH)), Color.White); }
                        if (SSOptionsOn == 1) { sbObject.Draw(Options, new Rectangle((int)((OptionsHPos * TX + WOS) * TTW), (int)((OptionsVPos * TX + VOS) * TTH), (int)(OptionsWide * TX * TTW), (int)(OptionsHeight * TX * TTH)), Color.White); }
                        if (SSExitOn == 1) { sbObject.Draw(ExitForMainMenu, new Rectangle((int)((ExitHPos * TX + WOS) * TTW), (int)((ExitVPos * TX + VOS) * TTH), (int)(ExitWide * TX * TTW), (int)(ExitHeight * TX * TTH)), Color.White); }
                        // The A-button prompt uses a fixed rectangle at (839, 633), 196 by 49
                        // design units, and draws whatever the SS flags hold.
                        sbObject.Draw(PressAMMenu, new Rectangle((int)((839 * TX + WOS) * TTW), (int)((633 * TX + VOS) * TTH), (int)(196 * TX * TTW), (int)(49 * TX * TTH)), Color.White);
                    }
                    // Levels 1 to 6 share one layout: a full background, an optional selection
                    // frame, a grid of 205 by 273 cards, one larger card behind the vault door,
                    // and a black HUD bar with two lines of text. They differ only in background
                    // texture, in how many grid cards they draw and in which VaultCard values they
                    // handle.
                    if (Level1 == 1)
                    {
                        // The background goes down first, so every other level-1 element sits
                        // above it.
                        sbObject.Draw(Background1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        // SelectCard1 draws only when LevelDelay is exactly 5, and it draws before
                        // the cards, so any card placed over it covers its middle. At 225 by 293
                        // it is 20 units wider and taller than a grid card. If SelectHPos and
                        // SelectVPos sit 10 units up and left of a card, a 10-unit rim shows
                        // around that card.
                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        // Grid columns sit at x = 750, 975 and 1200, which are 225 apart, so
                        // 205-unit cards leave a 20-unit gap between neighbours. Rows at y = 313
                        // and 606 are 293 apart, which leaves 20 units under each 273-unit card.
                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        // VaultCard picks the image drawn at 288 by 384 in the vault slot at (350,
                        // 268). Here only 0 and 1 are handled; any other value draws no vault
                        // card, and only the door shows.
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        // The door is the same size as the vault card and draws after it, so it
                        // hides the card wherever they overlap. Only its x, VaultMove, varies, so
                        // moving VaultMove away from 350 uncovers the card. Its y of 265 is 3
                        // units above the card's 268, so with the door at 350 the card's bottom 3
                        // units still show.
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        // The black bar spans x = 20 to 464 and y = 20 to 117, behind the two HUD
                        // text lines at y = 30 and 65.
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        // CardsRemaining and RealAccuracy are only read here. The percent sign is
                        // appended as text, so the value prints exactly as its ToString gives it,
                        // with no rounding or scaling here.
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Level 2 adds Queen at x = 1200 on the first row and handles VaultCard values
                    // 0 to 2.
                    if (Level2 == 1)
                    {
                        sbObject.Draw(Background2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Queen, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 2) { sbObject.Draw(Queen, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Level 3 adds Jack at the start of a second row at y = 606 and handles
                    // VaultCard values 0 to 3.
                    if (Level3 == 1)
                    {
                        sbObject.Draw(Background3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Queen, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Jack, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 2) { sbObject.Draw(Queen, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 3) { sbObject.Draw(Jack, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Level 4 adds Ten beside Jack and handles VaultCard values 0 to 4.
                    if (Level4 == 1)
                    {
                        sbObject.Draw(Background4, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Queen, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Jack, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Ten, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 2) { sbObject.Draw(Queen, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 3) { sbObject.Draw(Jack, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 4) { sbObject.Draw(Ten, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Level 5 fills both rows of three with Nine and handles VaultCard values 0 to
                    // 5.
                    if (Level5 == 1)
                    {
                        sbObject.Draw(Background5, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Queen, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Jack, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Ten, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Nine, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 2) { sbObject.Draw(Queen, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 3) { sbObject.Draw(Jack, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 4) { sbObject.Draw(Ten, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 5) { sbObject.Draw(Nine, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Level 6 uses a three-by-three grid with rows at y = 20, 313 and 606, so its
                    // first row sits higher than in the other levels. It handles VaultCard 0 to 8,
                    // running from Ace down to Six.
                    if (Level6 == 1)
                    {
                        sbObject.Draw(Background6, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);

                        if (LevelDelay == 5) { sbObject.Draw(SelectCard1, new Rectangle((int)((SelectHPos * TX + WOS) * TTW), (int)((SelectVPos * TX + VOS) * TTH), (int)(225 * TX * TTW), (int)(293 * TX * TTH)), Color.White); }

                        // The top row at y = 20 shares the HUD bar's vertical band, but its cards
                        // start at x = 750, well right of the bar's end at 464, so the two do not
                        // overlap.
                        sbObject.Draw(Ace, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(King, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Queen, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Jack, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Ten, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Nine, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((313 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Eight, new Rectangle((int)((750 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Seven, new Rectangle((int)((975 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        sbObject.Draw(Six, new Rectangle((int)((1200 * TX + WOS) * TTW), (int)((606 * TX + VOS) * TTH), (int)(205 * TX * TTW), (int)(273 * TX * TTH)), Color.White);
                        if (VaultCard == 0) { sbObject.Draw(Ace, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 1) { sbObject.Draw(King, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 2) { sbObject.Draw(Queen, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 3) { sbObject.Draw(Jack, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 4) { sbObject.Draw(Ten, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 5) { sbObject.Draw(Nine, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 6) { sbObject.Draw(Eight, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 7) { sbObject.Draw(Seven, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        if (VaultCard == 8) { sbObject.Draw(Six, new Rectangle((int)((350 * TX + WOS) * TTW), (int)((268 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White); }
                        sbObject.Draw(VaultDoor, new Rectangle((int)((VaultMove * TX + WOS) * TTW), (int)((265 * TX + VOS) * TTH), (int)(288 * TX * TTW), (int)(384 * TX * TTH)), Color.White);
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Cards Remaining " + CardsRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject, "Accuracy " + RealAccuracy.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }
                    // Levels 7 and 8 share one layout on the Computer2 background: three red
                    // SFObject2 digits across the top, then time and score in SFObject3. The two
                    // blocks differ only in which CountDown, TimeRemaining and Score fields they
                    // read.
                    if (Level7 == 1)
                    {
                        sbObject.Draw(Computer2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        // Digit1 needs Level7CountDown to be exactly 0 and Digit1On to be 1.
                        // Digit2 below has no condition and always draws, and Digit3 depends only
                        // on Digit3On.
                        if (Level7CountDown == 0)
                        {
                            if (Digit1On == 1)
                            {
                                // The y of -245 puts each digit string's top-left corner above the
                                // design area, so only the glyph part below y = 0 can show; the
                                // GreenBox strip drawn last covers everything above that line. The
                                // digits start 125 units apart, at x = 425, 550 and 675.
                                sbObject.DrawString(SFObject2, Digit1.ToString(), new Vector2((425 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                            }
                        }
                        sbObject.DrawString(SFObject2, Digit2.ToString(), new Vector2((550 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        if (Digit3On == 1)
                        {
                            sbObject.DrawString(SFObject2, Digit3.ToString(), new Vector2((675 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        // The time's x depends on its value. At 10 or more it draws at x = 255,
                        // and below 10 it draws at 295, so 10 starts 40 units left of 9. Together
                        // the two tests cover every value, and negatives take the under-10
                        // position.
                        if (Level7TimeRemaining >= 10)
                        {
                            sbObject.DrawString(SFObject3, Level7TimeRemaining.ToString(), new Vector2((255 * TX + WOS) * TTW, (-30 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level7TimeRemaining < 10)
                        {
                            sbObject.DrawString(SFObject3, Level7TimeRemaining.ToString(), new Vector2((295 * TX + WOS) * TTW, (-30 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        // The score uses the opposite split: 100 or more draws at x = 295, and
                        // anything below 100, negatives included, draws at 255.
                        if (Level7Score >= 100)
                        {
                            sbObject.DrawString(SFObject3, Level7Score.ToString(), new Vector2((295 * TX + WOS) * TTW, (80 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level7Score < 100)
                        {
                            sbObject.DrawString(SFObject3, Level7Score.ToString(), new Vector2((255 * TX + WOS) * TTW, (80 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                    }
                    // This matches level 7 but reads Level8CountDown, Level8TimeRemaining and
                    // Level8Score. The Digit fields and their On flags are the same ones level 7
                    // uses.
                    if (Level8 == 1)
                    {
                        sbObject.Draw(Computer2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        if (Level8CountDown == 0)
                        {
                            if (Digit1On == 1)
                            {
                                sbObject.DrawString(SFObject2, Digit1.ToString(), new Vector2((425 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                            }
                        }
                        sbObject.DrawString(SFObject2, Digit2.ToString(), new Vector2((550 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        if (Digit3On == 1)
                        {
                            sbObject.DrawString(SFObject2, Digit3.ToString(), new Vector2((675 * TX + WOS) * TTW, (-245 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level8TimeRemaining >= 10)
                        {
                            sbObject.DrawString(SFObject3, Level8TimeRemaining.ToString(), new Vector2((255 * TX + WOS) * TTW, (-30 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level8TimeRemaining < 10)
                        {
                            sbObject.DrawString(SFObject3, Level8TimeRemaining.ToString(), new Vector2((295 * TX + WOS) * TTW, (-30 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level8Score >= 100)
                        {
                            sbObject.DrawString(SFObject3, Level8Score.ToString(), new Vector2((295 * TX + WOS) * TTW, (80 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                        if (Level8Score < 100)
                        {
                            sbObject.DrawString(SFObject3, Level8Score.ToString(), new Vector2((255 * TX + WOS) * TTW, (80 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        }
                    }
                    // Level 9 shows one of fifteen pyramid images once its countdown reaches 0,
                    // under a HUD bar like the one in levels 1 to 6, but reporting time and
                    // Level9Score.
                    if (Level9 == 1)
                    {
                        // Background9 draws first; the pyramid, HUD and countdown all draw over
                        // it.
                        sbObject.Draw(Background9, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        if (Level9CountDown == 0)
                        {
                            // PyramidCount selects the image, from 1 for Pyramid1 up to 15 for
                            // Pyramid15; 0 or anything above 15 draws none. Each is a 900 by 900
                            // square at x = 270, centred across the 1440-wide area because 270 +
                            // 450 = 720.
                            if (PyramidCount == 1) { sbObject.Draw(Pyramid1, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 2) { sbObject.Draw(Pyramid2, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 3) { sbObject.Draw(Pyramid3, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 4) { sbObject.Draw(Pyramid4, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 5) { sbObject.Draw(Pyramid5, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 6) { sbObject.Draw(Pyramid6, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 7) { sbObject.Draw(Pyramid7, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 8) { sbObject.Draw(Pyramid8, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 9) { sbObject.Draw(Pyramid9, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 10) { sbObject.Draw(Pyramid10, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 11) { sbObject.Draw(Pyramid11, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 12) { sbObject.Draw(Pyramid12, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 13) { sbObject.Draw(Pyramid13, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 14) { sbObject.Draw(Pyramid14, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                            if (PyramidCount == 15) { sbObject.Draw(Pyramid15, new Rectangle((int)((270 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(900 * TX * TTW), (int)(900 * TX * TTH)), Color.White); }
                        }
                        sbObject.Draw(BlackBar, new Rectangle((int)((20 * TX + WOS) * TTW), (int)((20 * TX + VOS) * TTH), (int)(444 * TX * TTW), (int)(97 * TX * TTH)), Color.White);
                        sbObject.DrawString(SFObject, "Time Remaining " + Level9TimeRemaining.ToString(), new Vector2((25 * TX + WOS) * TTW, (30 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        // This line labels Level9Score as accuracy with a percent sign and prints
                        // the value as it is.
                        sbObject.DrawString(SFObject, "Accuracy " + Level9Score.ToString() + "%", new Vector2((25 * TX + WOS) * TTW, (65 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        // While Level9CountDown is above 0, its value is drawn in dark green at
                        // (560, 0) instead of a pyramid, because the pyramid block needs the
                        // countdown at exactly 0. A negative countdown shows neither.
                        if (Level9CountDown > 0) { sbObject.DrawString(SFObject2, Level9CountDown.ToString(), new Vector2((560 * TX + WOS) * TTW, (0 * TX + VOS) * TTH), Color.DarkGreen, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1); }
                    }
                    // Over Level10Background, level 10 draws three red generated numbers, a red
                    // minutes:seconds clock, the L10Ar sprite, up to three ticket highlights and
                    // three ticket numbers, in that order.
                    if (Level10 == 1)
                    {
                        sbObject.Draw(Level10Background, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        // The three Level10GenN values start 100 units apart at x = 1045, 1145 and
                        // 1245 on y = 135, all in SFObject5.
                        sbObject.DrawString(SFObject5, Level10GenN1.ToString(), new Vector2((1045 * TX + WOS) * TTW, (135 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject5, Level10GenN2.ToString(), new Vector2((1145 * TX + WOS) * TTW, (135 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject5, Level10GenN3.ToString(), new Vector2((1245 * TX + WOS) * TTW, (135 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        // Minutes start at x = 1025, the colon at 1125 and the seconds at 1160.
                        // The colon sits 7 units higher, at y = -52, than the digits at -45. All
                        // three have their tops above the design area, so the final GreenBox
                        // masking trims any glyph part above y = 0.
                        sbObject.DrawString(SFObject5, Level10ClockM.ToString(), new Vector2((1025 * TX + WOS) * TTW, (-45 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject5, ":", new Vector2((1125 * TX + WOS) * TTW, (-52 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        // Level10ClockS draws at the seconds position only while Level10ClockOn is
                        // exactly 1.
                        if (Level10ClockOn == 1) { sbObject.DrawString(SFObject5, Level10ClockS.ToString(), new Vector2((1160 * TX + WOS) * TTW, (-45 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1); }
                        // When Level10ClockOn is 0, the literal 00 replaces the seconds and the
                        // PressABlack prompt shows at (615, 675). A value other than 0 or 1 draws
                        // neither the seconds nor the prompt.
                        if (Level10ClockOn == 0)
                        {
                            sbObject.DrawString(SFObject5, "00", new Vector2((1160 * TX + WOS) * TTW, (-45 * TX + VOS) * TTH), Color.Red, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                            sbObject.Draw(PressABlack, new Rectangle((int)((615 * TX + WOS) * TTW), (int)((675 * TX + VOS) * TTH), (int)(196 * TX * TTW), (int)(49 * TX * TTH)), Color.White);
                        }
                        // Passing Color.Black as the tint multiplies every texel's colour by zero,
                        // so L10Ar renders as a black shape that keeps only the texture's alpha.
                        // Its position comes from Level10ArHpos and Level10ArVpos, and its size is
                        // fixed at 80 by 247.
                        sbObject.Draw(L10Ar, new Rectangle((int)((Level10ArHpos * TX + WOS) * TTW), (int)((Level10ArVpos * TX + VOS) * TTH), (int)(80 * TX * TTW), (int)(247 * TX * TTH)), Color.Black);
                        // The three highlights are 150-unit squares at x = 510, 655 and 800, which
                        // are 145 apart, so neighbours overlap by 5 units. They draw before the
                        // ticket numbers, so the numbers sit on top. Each flag is independent, so
                        // several highlights can show at once.
                        if (Ticket1HighlightOn == 1) sbObject.Draw(bl10, new Rectangle((int)((510 * TX + WOS) * TTW), (int)((400 * TX + VOS) * TTH), (int)(150 * TX * TTW), (int)(150 * TX * TTH)), Color.White);
                        if (Ticket2HighlightOn == 1) sbObject.Draw(bl10, new Rectangle((int)((655 * TX + WOS) * TTW), (int)((400 * TX + VOS) * TTH), (int)(150 * TX * TTW), (int)(150 * TX * TTH)), Color.White);
                        if (Ticket3HighlightOn == 1) sbObject.Draw(bl10, new Rectangle((int)((800 * TX + WOS) * TTW), (int)((400 * TX + VOS) * TTH), (int)(150 * TX * TTW), (int)(150 * TX * TTH)), Color.White);
                        // Ticket numbers use SFObject6 in black and take their positions entirely
                        // from the Level10N HPos and VPos fields.
                        sbObject.DrawString(SFObject6, Level10TicketN1.ToString(), new Vector2((Level10N1HPos * TX + WOS) * TTW, (Level10N1VPos * TX + VOS) * TTH), Color.Black, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject6, Level10TicketN2.ToString(), new Vector2((Level10N2HPos * TX + WOS) * TTW, (Level10N2VPos * TX + VOS) * TTH), Color.Black, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        sbObject.DrawString(SFObject6, Level10TicketN3.ToString(), new Vector2((Level10N3HPos * TX + WOS) * TTW, (Level10N3VPos * TX + VOS) * TTH), Color.Black, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                    }

                    // SelectCard1 draws first and the full-size OptionsScreen draws over it, so
                    // the selection shape shows only where OptionsScreen leaves it uncovered.
                    // Unlike in the levels, its size also comes from fields.
                    if (OptionsScreenOn == 1)
                    {
                        sbObject.Draw(SelectCard1, new Rectangle((int)((SelectOHPos * TX + WOS) * TTW), (int)((SelectOVPos * TX + VOS) * TTH), (int)(SelectOWidth * TX * TTW), (int)(SelectOHeight * TX * TTH)), Color.White);

                        sbObject.Draw(OptionsScreen, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        // The music indicator box at (1181, 238), 165 by 88, shows MusicOnTexture
                        // for 1 and MusicOffTexture for 0. Any other MusicOn value leaves the box
                        // empty.
                        if (MusicOn == 1) { sbObject.Draw(MusicOnTexture, new Rectangle((int)((1181 * TX + WOS) * TTW), (int)((238 * TX + VOS) * TTH), (int)(165 * TX * TTW), (int)(88 * TX * TTH)), Color.White); }
                        if (MusicOn == 0) { sbObject.Draw(MusicOffTexture, new Rectangle((int)((1181 * TX + WOS) * TTW), (int)((238 * TX + VOS) * TTH), (int)(165 * TX * TTW), (int)(88 * TX * TTH)), Color.White); }
                        // Guide.IsTrialMode is read from XNA Gamer Services on every frame, so the
                        // BuyNow banner appears only while that property is true.
                        if (Guide.IsTrialMode) { sbObject.Draw(BuyNow, new Rectangle((int)((611 * TX + WOS) * TTW), (int)((465 * TX + VOS) * TTH), (int)(719 * TX * TTW), (int)(106 * TX * TTH)), Color.White); }
                    }

                    // The results screen repeats the six star layers, then draws the Finished
                    // frame, one chart per ScoreL flag set to 1, the accuracy line, an optional
                    // continue prompt and Finished2.
                    if (FinishedLevel == 1)
                    {
                        // The star layers read the same six position fields as the main menu, so
                        // they appear wherever those fields currently stand.
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL1VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL2VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL3VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL4VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL5VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL6VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);

                        // Finished extends 50 units past the design area on every side, from (-50,
                        // -50) at 1540 by 1000. The GreenBox masks drawn at the end hide that
                        // overhang.
                        sbObject.Draw(Finished, new Rectangle((int)((-50 * TX + WOS) * TTW), (int)((-50 * TX + VOS) * TTH), (int)(1540 * TX * TTW), (int)(1000 * TX * TTH)), Color.White);
                        if (ScoreL1 == 1)
                        {
                            // ChartShifted is one latch shared by all ten charts. The starting
                            // point shifts left by 25 exactly once, when a chart first has more
                            // than 38 bars. This runs inside Draw, so it happens on the first frame
                            // the condition holds, whichever level's chart is showing.
                            if (CurrentWhiteBarL1 > 38) { if (ChartShifted == 0) { ScoreStartingPointL1 -= 25; ChartShifted = 1; } }
                            // The loop runs from 0 to CurrentWhiteBarL1 inclusive, so it reads
                            // CurrentWhiteBarL1 + 1 entries, and Level1Array must hold at least
                            // that many. Entries of 0 or less are skipped. Bars are 20 wide at a
                            // 25-unit pitch, leaving 5-unit gaps, and grow upward from a baseline
                            // at y = 257: a value of 100 gives top y = 157 and height 100.
                            for (int WB = 0; WB < CurrentWhiteBarL1 + 1; WB++)
                            {
                                // ScoreStartingPointL1 is added outside the TX multiply, so TTW
                                // scales the chart's starting x but TX does not, while TX and TTW
                                // both scale the 25-unit spacing. With TX = 0.5 and WOS = 0, bar 4
                                // sits at (start + 50) * TTW.
                                if (Level1Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL1 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level1Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level1Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        // Every chart uses the same baseline at y = 257. If more than one ScoreL
                        // flag is 1, their bars draw in the same band, later levels on top, unless
                        // their starting points keep them apart.
                        if (ScoreL2 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart, so
                            // only the first chart to pass 38 bars gets shifted.
                            if (CurrentWhiteBarL2 > 38) { if (ChartShifted == 0) { ScoreStartingPointL2 -= 25; ChartShifted = 1; } }
                            // Level 2's chart follows the same bar geometry over Level2Array, with
                            // its own starting point and its own CurrentWhiteBarL2 bound.
                            for (int WB = 0; WB < CurrentWhiteBarL2 + 1; WB++)
                            {
                                if (Level2Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL2 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level2Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level2Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL3 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL3 > 38) { if (ChartShifted == 0) { ScoreStartingPointL3 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL3 + 1; WB++)
                            {
                                if (Level3Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL3 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level3Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level3Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL4 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL4 > 38) { if (ChartShifted == 0) { ScoreStartingPointL4 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL4 + 1; WB++)
                            {
                                if (Level4Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL4 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level4Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level4Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL5 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL5 > 38) { if (ChartShifted == 0) { ScoreStartingPointL5 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL5 + 1; WB++)
                            {
                                if (Level5Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL5 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level5Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level5Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL6 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL6 > 38) { if (ChartShifted == 0) { ScoreStartingPointL6 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL6 + 1; WB++)
                            {
                                if (Level6Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL6 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level6Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level6Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL7 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL7 > 38) { if (ChartShifted == 0) { ScoreStartingPointL7 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL7 + 1; WB++)
                            {
                                if (Level7Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL7 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level7Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level7Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL8 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL8 > 38) { if (ChartShifted == 0) { ScoreStartingPointL8 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL8 + 1; WB++)
                            {
                                if (Level8Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL8 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level8Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level8Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL9 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL9 > 38) { if (ChartShifted == 0) { ScoreStartingPointL9 -= 25; ChartShifted = 1; } }
                            for (int WB = 0; WB < CurrentWhiteBarL9 + 1; WB++)
                            {
                                if (Level9Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL9 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level9Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level9Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        if (ScoreL10 == 1)
                        {
                            // This shares the ChartShifted latch with every other level's chart.
                            if (CurrentWhiteBarL10 > 38) { if (ChartShifted == 0) { ScoreStartingPointL10 -= 25; ChartShifted = 1; } }
                            // The last chart reads Level10Array up to CurrentWhiteBarL10
                            // inclusive, with the same 20-wide bars at a 25-unit pitch.
                            for (int WB = 0; WB < CurrentWhiteBarL10 + 1; WB++)
                            {
                                if (Level10Array[WB] > 0) sbObject.Draw(WhiteBar, new Rectangle((int)((ScoreStartingPointL10 + (WB * 25) * TX + WOS) * TTW), (int)(((257 - Level10Array[WB]) * TX + VOS) * TTH), (int)(20 * TX * TTW), (int)((Level10Array[WB]) * TX * TTH)), Color.White);
                            }
                        }
                        // The accuracy line in SFObject7 at (250, 450) reads RealAccuracy, the
                        // same field the level HUDs show.
                        sbObject.DrawString(SFObject7, "Your Accuracy is " + RealAccuracy.ToString() + "%", new Vector2((250 * TX + WOS) * TTW, (450 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                        if (DisplayPressS == 1)
                        {
                            // The run of spaces in the text leaves room for the AButton icon drawn
                            // next at (550, 615), 80 by 80, so the two read as one prompt.
                            // Changing the font or the wording moves that gap away from the icon.
                            sbObject.DrawString(SFObject7, "Press      to Continue", new Vector2((265 * TX + WOS) * TTW, (600 * TX + VOS) * TTH), Color.White, 0, new Vector2(0), 1.0f * TX, SpriteEffects.None, 1);
                            sbObject.Draw(AButton, new Rectangle((int)((550 * TX + WOS) * TTW), (int)((615 * TX + VOS) * TTH), (int)(80 * TX * TTW), (int)(80 * TX * TTH)), Color.White);
                        }
                        // Finished2, at (0, 40) and 214 by 232, is the last draw on this screen,
                        // so it sits above the charts and text.
                        sbObject.Draw(Finished2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((40 * TX + VOS) * TTH), (int)(214 * TX * TTW), (int)(232 * TX * TTH)), Color.White);
                    }

                    // Level select repeats the star layers, then draws the highlight, the
                    // LevelSelect image, the lock icons and the locked message.
                    if (LevelSelectOn == 1)
                    {
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL1VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL2VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL3VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL4VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL5VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);
                        sbObject.Draw(StarBackgroundL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((StarBackL6VPos * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(2000 * TX * TTH)), Color.White);

                        // The highlight shows only when LevelSelectDelay is exactly 10. It is 300
                        // by 300 at LSSelectCardHPos and LSSelectCardVPos and sits under the
                        // LevelSelect image, so it shows only where that image leaves it
                        // uncovered.
                        if (LevelSelectDelay == 10) { sbObject.Draw(SelectCard1, new Rectangle((int)((LSSelectCardHPos * TX + WOS) * TTW), (int)((LSSelectCardVPos * TX + VOS) * TTH), (int)(300 * TX * TTW), (int)(300 * TX * TTH)), Color.White); }

                        sbObject.Draw(LevelSelect, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        // Lock icons, 65 by 45, exist only for levels 3 to 10, so levels 1 and 2
                        // never show one. The top row at y = 156 holds levels 3 to 5 at x = 598,
                        // 893 and 1188. The second row at y = 483 holds levels 6 to 10 at x = 6,
                        // 300, 600, 892 and 1187.
                        if (LockLevel3 == 1) { sbObject.Draw(Lock, new Rectangle((int)((598 * TX + WOS) * TTW), (int)((156 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel4 == 1) { sbObject.Draw(Lock, new Rectangle((int)((893 * TX + WOS) * TTW), (int)((156 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel5 == 1) { sbObject.Draw(Lock, new Rectangle((int)((1188 * TX + WOS) * TTW), (int)((156 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel6 == 1) { sbObject.Draw(Lock, new Rectangle((int)((6 * TX + WOS) * TTW), (int)((483 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel7 == 1) { sbObject.Draw(Lock, new Rectangle((int)((300 * TX + WOS) * TTW), (int)((483 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel8 == 1) { sbObject.Draw(Lock, new Rectangle((int)((600 * TX + WOS) * TTW), (int)((483 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel9 == 1) { sbObject.Draw(Lock, new Rectangle((int)((892 * TX + WOS) * TTW), (int)((483 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        if (LockLevel10 == 1) { sbObject.Draw(Lock, new Rectangle((int)((1187 * TX + WOS) * TTW), (int)((483 * TX + VOS) * TTH), (int)(65 * TX * TTW), (int)(45 * TX * TTH)), Color.White); }
                        // LockedOverlay spans x = 483 to 1440 and y = 775 to 900, so it reaches
                        // the right and bottom edges of the design area.
                        if (LockedOverlayOn == 1) { sbObject.Draw(LockedOverlay, new Rectangle((int)((483 * TX + WOS) * TTW), (int)((775 * TX + VOS) * TTH), (int)(957 * TX * TTW), (int)(125 * TX * TTH)), Color.White); }
                    }

                    // Each talk screen is a full design-area image. Levels 1 to 6 and 10 also draw
                    // the TSControll panel at (200, 593), 737 by 242, while levels 7, 8 and 9 draw
                    // the image alone.
                    if (TalkScreenL1On == 1)
                    {
                        sbObject.Draw(TalkScreenL1, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL2On == 1)
                    {
                        sbObject.Draw(TalkScreenL2, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL3On == 1)
                    {
                        sbObject.Draw(TalkScreenL3, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL4On == 1)
                    {
                        sbObject.Draw(TalkScreenL4, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL5On == 1)
                    {
                        sbObject.Draw(TalkScreenL5, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL6On == 1)
                    {
                        sbObject.Draw(TalkScreenL6, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    // Levels 7, 8 and 9 draw no TSControll panel over their talk screens.
                    if (TalkScreenL7On == 1)
                    {
                        sbObject.Draw(TalkScreenL7, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL8On == 1)
                    {
                        sbObject.Draw(TalkScreenL8, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL9On == 1)
                    {
                        sbObject.Draw(TalkScreenL9, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                    }
                    if (TalkScreenL10On == 1)
                    {
                        sbObject.Draw(TalkScreenL10, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((0 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(900 * TX * TTH)), Color.White);
                        sbObject.Draw(TSControll, new Rectangle((int)((200 * TX + WOS) * TTW), (int)((593 * TX + VOS) * TTH), (int)(737 * TX * TTW), (int)(242 * TX * TTH)), Color.White);
                    }
                    // The buy error, 800 by 335 at (320, 360), is the last draw inside the GameOn
                    // branch, so it covers every game screen. It is centred horizontally, since
                    // 320 + 400 = 720.
                    if (NotAllowBuy == 1)
                    {
                        sbObject.Draw(buyerror, new Rectangle((int)((320 * TX + WOS) * TTW), (int)((360 * TX + VOS) * TTH), (int)(800 * TX * TTW), (int)(335 * TX * TTH)), Color.White);
                    }
                }
            }

            // The storage pause image uses the same 800 by 335 rectangle as the buy error but sits
            // outside GameOn and draws after it, so when both show, this one covers the buy error
            // exactly.
            if (StoragePauseOn == 1) sbObject.Draw(saveload, new Rectangle((int)((320 * TX + WOS) * TTW), (int)((360 * TX + VOS) * TTH), (int)(800 * TX * TTW), (int)(335 * TX * TTH)), Color.White);

            // The storage notice needs NotSOn at 1 and PlayWithoutStorage at 0. GreenBox goes down
            // first at the same 800 by 600 rectangle at (310, 150), so wherever NotS is
            // transparent, GreenBox shows instead of the scene behind it.
            if (NotSOn == 1 && PlayWithoutStorage == 0)
            {
                sbObject.Draw(GreenBox, new Rectangle((int)((310 * TX + WOS) * TTW), (int)((150 * TX + VOS) * TTH), (int)(800 * TX * TTW), (int)(600 * TX * TTH)), Color.White);
                sbObject.Draw(NotS, new Rectangle((int)((310 * TX + WOS) * TTW), (int)((150 * TX + VOS) * TTH), (int)(800 * TX * TTW), (int)(600 * TX * TTH)), Color.White);
                // NewNotSInSwitch is rewritten on every frame: 1 when the notice was drawn and 0
                // otherwise. Code reading it sees whether the notice was drawn in the most recent
                // Draw, not whether it was requested.
                NewNotSInSwitch = 1;
            }
            else NewNotSInSwitch = 0;

            // These four GreenBox strips mask everything outside the 1440 by 900 design rectangle:
            // a strip above (y from -5000 to 0), a strip below (900 to 5900), and full-height
            // columns to the left (x from -5000 to 0) and right (1440 to 6440). Drawn last, they
            // trim overhangs such as Finished's border and text placed at negative y, and they
            // fill any margin WOS and VOS leave. A margin wider than 5000 * TX * TTW pixels would
            // not be fully covered.
            sbObject.Draw(GreenBox, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((-5000 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(5000 * TX * TTH)), Color.White);
            sbObject.Draw(GreenBox, new Rectangle((int)((0 * TX + WOS) * TTW), (int)((900 * TX + VOS) * TTH), (int)(1440 * TX * TTW), (int)(5000 * TX * TTH)), Color.White);
            sbObject.Draw(GreenBox, new Rectangle((int)((-5000 * TX + WOS) * TTW), (int)((-5000 * TX + VOS) * TTH), (int)(5000 * TX * TTW), (int)(10000 * TX * TTH)), Color.White);
            sbObject.Draw(GreenBox, new Rectangle((int)((1440 * TX + WOS) * TTW), (int)((-5000 * TX + VOS) * TTH), (int)(5000 * TX * TTW), (int)(10000 * TX * TTH)), Color.White);
            // End submits all batched sprites; nothing drawn since Begin reaches the screen before
            // this call. Calling Begin again without End throws.
            sbObject.End();

            // base.Draw lets the Game draw its registered drawable components. It runs after End,
            // so those components draw on top of everything here.
            base.Draw(gameTime);
        }
    }
}
