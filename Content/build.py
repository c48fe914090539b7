#!/usr/bin/env python3
"""Rebuilds the placeholder content in this folder (run from anywhere; needs oggenc and dotnet-mgcb).

Every asset name that LoadContent (src/Game1.Content.cs) loads becomes a file at the path the name gives:
- Texture2D: a 4x4 .xnb of one flat, opaque, mid-tone colour, a different one for each asset;
- Song: a few seconds of silence as .ogg, with the small Song .xnb that points MediaPlayer at it;
- SpriteFont: built by MGCB from the .spritefont descriptions listed in Content.mgcb; Draw writes
  the big numbers of three fonts at a negative y, for faces that carry space above their glyphs
  (Game1.Draw.cs), so that space is added above the DejaVu glyphs of those fonts.
"""
import colorsys, os, re, struct, subprocess, wave

here = os.path.dirname(os.path.abspath(__file__))
source = open(os.path.join(here, "..", "src", "Game1.Content.cs")).read()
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

subprocess.run(["mgcb", "/@:Content.mgcb", "/rebuild"], cwd=here, check=True)


def count(data, at):
    """A 7-bit encoded integer, and where it ends."""
    value, shift = 0, 0
    while True:
        value, shift, at = value | (data[at] & 0x7F) << shift, shift + 7, at + 1
        if data[at - 1] < 0x80:
            return value, at


for font, space in {"SpriteFont2": 240, "SpriteFont3": 40, "SpriteFont5": 35}.items():
    path = os.path.join(here, font + ".xnb")
    data = bytearray(open(path, "rb").read())
    readers, at = count(data, 10)
    for _ in range(readers):
        length, at = count(data, at)
        at += length + 4  # a reader's name and version
    at = count(data, at)[1]  # no shared resources
    at = count(data, at)[1]  # the SpriteFont's reader
    at = count(data, at)[1] + 16  # the texture's reader; its format, width, height and levels
    at += 4 + struct.unpack_from("<I", data, at)[0]  # the texture's pixels
    at = count(data, at)[1]  # the glyph list's reader
    at += 4 + 16 * struct.unpack_from("<i", data, at)[0]  # the glyph rectangles
    at = count(data, at)[1]  # the cropping list's reader: one rectangle a glyph, y second
    for glyph in range(struct.unpack_from("<i", data, at)[0]):
        offset = at + 4 + 16 * glyph + 4
        struct.pack_into("<i", data, offset, struct.unpack_from("<i", data, offset)[0] + space)
    open(path, "wb").write(data)
