#!/usr/bin/env python3
# Stand-in for the program's font "Intel Clear", which the network program's windows are laid out
# with and which is not installed here. It copies Liberation Sans under that name, with the line
# height that the layout was made for (19 pixels at 8.25 points), and has Liberation Sans stand for
# Windows' default font, so that Mono lays the windows out at their designed sizes instead of
# scaling them to other fonts. Run it once with the system's python3 after installing
# fonts-liberation and python3-fonttools; it writes to ~/.local/share/fonts and
# ~/.config/fontconfig/conf.d.
import os
import subprocess
from fontTools.ttLib import TTFont

FAMILY = "Intel Clear"
SOURCES = {"Regular": "LiberationSans-Regular.ttf", "Bold": "LiberationSans-Bold.ttf", "Italic": "LiberationSans-Italic.ttf"}
LINE_HEIGHT = 3300  # font units of the 2048 per em

target = os.path.expanduser("~/.local/share/fonts")
os.makedirs(target, exist_ok=True)
for style, source in SOURCES.items():
    font = TTFont(os.path.join("/usr/share/fonts/truetype/liberation", source))
    hhea, os2 = font["hhea"], font["OS/2"]
    extra = (LINE_HEIGHT - (hhea.ascent - hhea.descent)) // 2
    hhea.ascent, hhea.descent, hhea.lineGap = hhea.ascent + extra, hhea.descent - extra, 0
    os2.sTypoAscender, os2.sTypoDescender, os2.sTypoLineGap = hhea.ascent, hhea.descent, 0
    os2.usWinAscent, os2.usWinDescent = hhea.ascent, -hhea.descent
    names = {1: FAMILY, 2: style, 3: f"{FAMILY} {style}", 4: f"{FAMILY} {style}", 6: f"IntelClear-{style}", 16: FAMILY, 17: style}
    font["name"].names = [record for record in font["name"].names if record.nameID not in names]
    for name_id, text in names.items():
        font["name"].setName(text, name_id, 3, 1, 0x409)
    font.save(os.path.join(target, f"IntelClear-{style}.ttf"))
config = os.path.expanduser("~/.config/fontconfig/conf.d")
os.makedirs(config, exist_ok=True)
with open(os.path.join(config, "60-windows-default-font.conf"), "w") as conf:
    conf.write('<?xml version="1.0"?>\n<!DOCTYPE fontconfig SYSTEM "fonts.dtd">\n<fontconfig>\n'
               '  <alias binding="same"><family>Microsoft Sans Serif</family><prefer><family>Liberation Sans</family></prefer></alias>\n'
               '</fontconfig>\n')
subprocess.run(["fc-cache", "-f", target], check=True)
