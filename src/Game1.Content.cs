/*
 * Loads the textures, sprite fonts and songs the game uses into fields of the partial Game1 class,
 * and creates the SpriteBatch used for drawing. The framework calls LoadContent once, after the
 * graphics device is ready. Every asset comes from the game's ContentManager by asset name,
 * relative to its root directory, and a backslash in a name selects a subfolder. The fields set
 * here hold state for later drawing and playback. UnloadContent does nothing and leaves the
 * release of loaded assets to the ContentManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace torrovo
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Game.Initialize calls this after the GraphicsDevice exists. The loads run in order, one
        /// after another. If a name does not match a built asset, Content.Load throws
        /// ContentLoadException, and every field after the failing line stays unassigned.
        /// </summary>
        protected override void LoadContent()
        {
            // The MusicOn and MusicOff textures are two separate images, so any toggle can swap
            // between them without reloading anything.
            MusicOnTexture = Content.Load<Texture2D>("MusicOn");
            MusicOffTexture = Content.Load<Texture2D>("MusicOff");
            LockedOverlay = Content.Load<Texture2D>("LockedOverlay");
            // From here on the fully qualified type name is the same Texture2D type as the short
            // form used above; only the spelling differs, not the behaviour.
            PressABlack = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("pressablack");
            PressAMMenu = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("pressa");
            TSControll = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TSControll");
            AButton = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ButtonA");
            saveload = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("saveload");
            NotS = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("NotS");
            buyerror = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("buyerror");
            BuyNow = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("buynow");
            GreenBox = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("GreenBox");
            PressA = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("PA1");
            // The SpriteBatch is built directly on the GraphicsDevice rather than loaded through
            // Content, so the ContentManager does not own it. It can only be created once the
            // device exists, which holds by the time LoadContent runs.
            sbObject = new Microsoft.Xna.Framework.Graphics.SpriteBatch(graphics.GraphicsDevice);
            OptionsScreen = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("OptionsScreen");

            BlueBackground = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("BlueBackground");
            // Each SpriteFont is a separate compiled font asset, so each size or style of text
            // needs its own asset name and field.
            SFObject = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont1");
            SFObject2 = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont2");
            SFObject3 = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont3");
            SFObject5 = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont5");
            SFObject6 = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont6");
            SFObject7 = Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont7");
            BlackBar = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("BlackBar");
            // The asset name "VaultDoor\\VaultDoor" means the VaultDoor asset inside a VaultDoor
            // folder under the content root. The same folder rule applies to the Cards,
            // Background, MainScreen, Pyramid, Music, TalkScreen, Level10 and TitleScreen names
            // below.
            VaultDoor = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("VaultDoor\\VaultDoor");
            LevelSelect = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("LevelScreen");
            SelectCard1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\SelectCard");
            Finished = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Finished1");
            // Card faces are loaded from Ace down to Six, one texture per rank, all from the Cards
            // folder.
            Ace = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Ace");
            King = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\King");
            Queen = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Queen");
            Jack = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Jack");
            Ten = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Ten");
            Nine = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Nine");
            Eight = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Eight");
            Seven = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Seven");
            Six = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Cards\\Six");
            Background1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl1");
            Background2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl2");
            Background3 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl3");
            Background4 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl4");
            Background5 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl5");
            Background6 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl6");
            Background9 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\bl9");
            Computer = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\Computer");
            // ContentManager caches assets by name and hands back the same instance for a repeated
            // name. Computer2 is therefore the very same Texture2D object as Computer, not a copy.
            // SetData or Dispose on one shows up through the other.
            Computer2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Background\\Computer");
            MainScreen = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\MainScreen9");
            StarBackgroundL1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\StarBackgroundL1-1R");
            StarBackgroundL2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\StarBackgroundL2-1R");
            StarBackgroundL3 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\StarBackgroundL3-1R");
            Lock = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Lock");
            Start = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\StartN4");
            LoadGame = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\LoadGameN4");
            SaveGame = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\SaveGameN4");
            Options = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\OptionsN4");
            ExitForMainMenu = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MainScreen\\ExitN4");
            // The fifteen pyramid textures are named 1 to 15 in the Pyramid folder, and each goes
            // to the field with the matching number.
            Pyramid1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\1");
            Pyramid2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\2");
            Pyramid3 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\3");
            Pyramid4 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\4");
            Pyramid5 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\5");
            Pyramid6 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\6");
            Pyramid7 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\7");
            Pyramid8 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\8");
            Pyramid9 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\9");
            Pyramid10 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\10");
            Pyramid11 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\11");
            Pyramid12 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\12");
            Pyramid13 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\13");
            Pyramid14 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\14");
            Pyramid15 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Pyramid\\15");
            // Loading a Song only prepares it for MediaPlayer and starts no playback. The asset
            // names here are kept exactly as they stand in the Music folder.
            Song1 = Content.Load<Microsoft.Xna.Framework.Media.Song>("Music\\C");
            Song2 = Content.Load<Microsoft.Xna.Framework.Media.Song>("Music\\GMAS");
            Song3 = Content.Load<Microsoft.Xna.Framework.Media.Song>("Music\\PFS");
            Song4 = Content.Load<Microsoft.Xna.Framework.Media.Song>("Music\\TE");
            Song5 = Content.Load<Microsoft.Xna.Framework.Media.Song>("Music\\WT");
            TalkScreenL1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            // TalkScreenL2 through TalkScreenL6 all ask for the TalkScreenL1 asset. Because of the
            // cache, these five and TalkScreenL1 hold one shared texture. To give one of these
            // levels its own image, change its asset name on this line or the ones below.
            TalkScreenL2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            TalkScreenL3 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            TalkScreenL4 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            TalkScreenL5 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            TalkScreenL6 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL1");
            // From TalkScreenL7 onward, each field loads its own asset name.
            TalkScreenL7 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL7");
            TalkScreenL8 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL8");
            TalkScreenL9 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL9");
            TalkScreenL10 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TalkScreen\\TalkScreenL10");
            // The Level10 folder holds the three level-ten assets, each loaded into its own field.
            Level10Background = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Level10\\bl10back");
            L10Ar = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Level10\\L10Ar");
            bl10 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Level10\\bl10");
            // WhiteBar is loaded separately from BlackBar above, so each is a separate texture.
            WhiteBar = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WhiteBar");
            TitleScreen = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TitleScreen\\title");
            // Finished2 is a separate asset from Finished1, which was loaded into the Finished
            // field earlier.
            Finished2 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Finished2");
        }

        /// <summary>
        /// This method is empty. Textures, fonts and songs loaded through Content belong to the
        /// ContentManager and are released when it is unloaded or disposed, so none of them is
        /// disposed here one by one.
        /// </summary>
        protected override void UnloadContent()
        {
        }
    }
}
