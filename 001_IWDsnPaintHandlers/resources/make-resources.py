#!/usr/bin/env python3
# Writes the design-time part's bitmaps and icons in their plainest working form, and compiles IWWizard8.resx
# (templates) plus the repository glyphs to IWWizard8.resources with Mono's resgen (the SDK's resource
# generator takes no Icon entries for net48 without System.Resources.Extensions, so that file is embedded as is):
# - <name>.bmp: 24-bit bitmaps embedded under their file name without extension, loaded by the paint
#   handlers through TBitmap.LoadFromResourceName: BLANK (DrawResource's fallback for a class with no bitmap
#   of its own, 24x24), RadioButtonChecked/RadioButtonUnchecked (13x13, caption drawn at x=16),
#   IW_DT_DBNav_* (the DB navigator's ten buttons, 24x24 as its ImageWidth; top-left pixel = transparent
#   colour), IW_POST/IW_CANCEL/IW_REFRESH (the client-side navigator's buttons).
# - GLYPH_FORM, GLYPH_FRAME: 32x32 icons (IWOctaneDSNWizard.GetGlyph reads them from IWWizard8 as Icon).
# Run from this folder: python3 make-resources.py
import base64, os, re, struct, subprocess

HERE = os.path.dirname(os.path.abspath(__file__))
WHITE, BLACK, GREY, SILVER, BLUE, FACE = (255,255,255), (0,0,0), (128,128,128), (192,192,192), (0,0,128), (212,208,200)

def canvas(w, h, c): return [[c]*w for _ in range(h)]
def rect(p, l, t, r, b, c):
    for y in range(t, b+1):
        for x in range(l, r+1):
            if y in (t, b) or x in (l, r): p[y][x] = c
def fill(p, l, t, r, b, c):
    for y in range(t, b+1):
        for x in range(l, r+1): p[y][x] = c
def tri(p, x0, cy, half, d, c):   # triangle pointing left (d=-1) or right (d=1), tip at x0
    for i in range(half+1):
        for y in range(cy-i, cy+i+1): p[y][x0 - d*i] = c
def tri_up(p, cx, y0, half, c):
    for i in range(half+1):
        for x in range(cx-i, cx+i+1): p[y0+i][x] = c

def bmp(p):
    h, w = len(p), len(p[0]); row = (w*3 + 3) & ~3
    data = b''.join(bytes(v for px in line for v in px[::-1]) + b'\0'*(row - w*3) for line in reversed(p))
    return b'BM' + struct.pack('<IHHI', 54+len(data), 0, 0, 54) + struct.pack('<IiiHHIIiiII', 40, w, h, 1, 24, 0, len(data), 2835, 2835, 0, 0) + data

def ico(p):
    h, w = len(p), len(p[0])
    xor = b''.join(bytes((px[2], px[1], px[0], 255)) for line in reversed(p) for px in line)
    andm = b'\0' * (((w + 31)//32)*4*h)
    img = struct.pack('<IiiHHIIiiII', 40, w, h*2, 1, 32, 0, len(xor)+len(andm), 0, 0, 0, 0) + xor + andm
    return struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', w, h, 0, 0, 1, 32, len(img), 22) + img

images = {}
p = canvas(24, 24, WHITE); rect(p, 0, 0, 23, 23, SILVER); images['BLANK'] = p
for name, checked in (('RadioButtonUnchecked', False), ('RadioButtonChecked', True)):
    p = canvas(13, 13, WHITE)
    for y in range(13):
        for x in range(13):
            d = ((x-6)**2 + (y-6)**2) ** 0.5
            if 5.2 <= d <= 6.3: p[y][x] = GREY
            elif checked and d <= 2.3: p[y][x] = BLACK
    images[name] = p
def nav(draw):
    p = canvas(24, 24, FACE); draw(p); return p
images['IW_DT_DBNav_first'] = nav(lambda p: (fill(p, 6, 6, 7, 17, BLACK), tri(p, 9, 11, 5, -1, BLACK)))
images['IW_DT_DBNav_prior'] = nav(lambda p: tri(p, 8, 11, 5, -1, BLACK))
images['IW_DT_DBNav_next'] = nav(lambda p: tri(p, 15, 11, 5, 1, BLACK))
images['IW_DT_DBNav_last'] = nav(lambda p: (tri(p, 14, 11, 5, 1, BLACK), fill(p, 16, 6, 17, 17, BLACK)))
images['IW_DT_DBNav_insert'] = nav(lambda p: (fill(p, 11, 6, 12, 17, BLACK), fill(p, 6, 11, 17, 12, BLACK)))
images['IW_DT_DBNav_delete'] = nav(lambda p: fill(p, 6, 11, 17, 12, BLACK))
images['IW_DT_DBNav_edit'] = nav(lambda p: tri_up(p, 11, 8, 5, BLACK))
def check(p):
    for i in range(5): fill(p, 6+i, 11+i, 6+i, 12+i, BLACK)
    for i in range(8): fill(p, 10+i, 15-i, 10+i, 16-i, BLACK)
def cross(p):
    for i in range(12): p[6+i][6+i] = p[6+i][17-i] = p[6+i][7+i] = p[6+i][16-i] = BLACK
def ring(p):
    for y in range(24):
        for x in range(24):
            d = ((x-11.5)**2 + (y-11.5)**2) ** 0.5
            if 4.5 <= d <= 6 and not (x > 12 and y < 11): p[y][x] = BLACK
    tri_up(p, 15, 5, 2, BLACK)
images['IW_DT_DBNav_post'] = nav(check)
images['IW_DT_DBNav_cancel'] = nav(cross)
images['IW_DT_DBNav_refresh'] = nav(ring)
images['IW_POST'], images['IW_CANCEL'], images['IW_REFRESH'] = nav(check), nav(cross), nav(ring)
for name, p in images.items():
    with open(os.path.join(HERE, name + '.bmp'), 'wb') as f: f.write(bmp(p))

form = canvas(32, 32, WHITE); rect(form, 2, 3, 29, 28, BLACK); fill(form, 3, 4, 28, 8, BLUE)
frame = canvas(32, 32, WHITE)
for y in range(3, 29):
    for x in range(2, 30):
        if (y in (3, 28) or x in (2, 29)) and (x + y) % 4 < 2: frame[y][x] = GREY
glyphs = ''.join('  <data name="%s" type="System.Drawing.Icon, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64">\n    <value>%s</value>\n  </data>\n'
                 % (n, base64.b64encode(ico(g)).decode()) for n, g in (('GLYPH_FORM', form), ('GLYPH_FRAME', frame)))
# IWWizard8.resx (the templates, strings only) stays as it is; the glyphs join it in a copy that resgen compiles.
text = open(os.path.join(HERE, 'IWWizard8.resx'), encoding='utf-8').read().replace('</root>', glyphs + '</root>')
tmp = os.path.join(HERE, 'IWWizard8.glyphs.tmp.resx')
open(tmp, 'w', encoding='utf-8').write(text)
try:
    subprocess.check_call(['resgen', tmp, os.path.join(HERE, 'IWWizard8.resources')])
finally:
    os.remove(tmp)
