#!/usr/bin/env python3
"""Rebuilds the placeholder content in this folder (run from anywhere; needs oggenc and dotnet-mgcb).

Every asset name that LoadContent (src/Game1.2.cs) loads becomes a file at the path the name gives:
- Texture2D: a 4x4 .xnb of one flat, opaque, mid-tone colour, a different one for each asset;
- Song: a few seconds of silence as .ogg, with the small Song .xnb that points MediaPlayer at it;
- SpriteFont: built by MGCB from the .spritefont descriptions listed in Content.mgcb.
"""
import colorsys, os, re, struct, subprocess, wave

here = os.path.dirname(os.path.abspath(__file__))
source = open(os.path.join(here, "..", "src", "Game1.2.cs")).read()
loads = re.findall(r'Content\.Load<(?:[\w.]+\.)?(\w+)>\("([^"]+)"\)', source)


def string(text):
    data = text.encode("utf-8")
    return bytes([len(data)]) + data


def xnb(path, readers, body):
    """An uncompressed DesktopGL XNB: header, type readers, no shared resources, one object."""
    payload = bytes([len(readers)]) + b"".join(string(r) + struct.pack("<i", 0) for r in readers)
    payload += bytes([0, 1]) + body
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as out:
        out.write(b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(payload)) + payload)


textures = sorted({name for kind, name in loads if kind == "Texture2D"})
for i, name in enumerate(textures):
    # Hues from orange round to purple, skipping the reds and greens the game draws text in.
    hue = (40 + (i * 137.5) % 220) / 360.0
    hue = hue + 60 / 360.0 if hue > 90 / 360.0 else hue
    r, g, b = (int(c * 255) for c in colorsys.hsv_to_rgb(hue, 0.45 + 0.1 * (i % 3), 0.55 + 0.1 * (i % 2)))
    body = struct.pack("<iIIII", 0, 4, 4, 1, 64) + bytes([r, g, b, 255]) * 16
    xnb(os.path.join(here, *name.split("\\")) + ".xnb", ["Microsoft.Xna.Framework.Content.Texture2DReader"], body)

for kind, name in loads:
    if kind != "Song":
        continue
    path = os.path.join(here, *name.split("\\"))
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with wave.open(path + ".wav", "wb") as silence:
        silence.setnchannels(1)
        silence.setsampwidth(2)
        silence.setframerate(22050)
        silence.writeframes(b"\0\0" * 22050 * 3)
    subprocess.run(["oggenc", "-Q", "-o", path + ".ogg", path + ".wav"], check=True)
    os.remove(path + ".wav")
    body = string(os.path.basename(path) + ".ogg") + bytes([2]) + struct.pack("<i", 3000)
    xnb(path + ".xnb", ["Microsoft.Xna.Framework.Content.SongReader", "Microsoft.Xna.Framework.Content.Int32Reader"], body)

subprocess.run(["mgcb", "/@:Content.mgcb"], cwd=here, check=True)
