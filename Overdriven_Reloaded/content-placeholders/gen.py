# Writes blank placeholder content for every asset in assets.tsv (see make_content.sh).
# Sound effects, songs and effects are written here as .xnb; textures and fonts get a source
# file and a line in the mgcb response file that make_content.sh then builds.
import os, shutil, struct, subprocess, sys, zlib

tsv, content, work = sys.argv[1:4]
# Full-screen layers drawn over the picture: the TV bezel, CRT and thunder overlays, the smoke
# drawn over the action (CloudA), the full-screen leaderboard frame and the world-map scanlines.
TRANSPARENT = {r'Textures\UI\Bezel', r'Textures\UI\crt', r'Textures\Effects\Thunder',
               r'Textures\Backgrounds\CloudA', r'Textures\UI\LeaderboardsContour',
               r'Textures\UI\WorldMiniatures\GreenInterlaced'}
NOT_SHIPPED = {'Content1', 'Content2'}  # add-on purchase probes
FONT_SIZES = {'Little': 14, 'HitsFont': 24, 'MediumScore': 32}
FONT = '/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf'
PS = b'''#ifdef GL_ES
precision mediump float;
precision mediump int;
#endif
uniform sampler2D ps_s0;
varying vec4 vFrontColor;
varying vec4 vTexCoord0;
void main()
{
	gl_FragColor = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor;
}
'''
EFFECT_PARAMS = {'xna_refraction': [('NormalTexture', 't'), ('DisplacementScroll', 2)],
                 'xna_boss_org_effect': [('DeformTexture', 't'), ('DeformValue', 1)],
                 'xna_boss_insectoidal_effect': [('DeformTexture', 't'), ('DeformValueX', 1), ('DeformValueY', 1)]}


def s(text):  # .NET BinaryWriter string: 7-bit encoded length, UTF-8 bytes
    b, n, out = text.encode(), len(text.encode()), b''
    while n >= 0x80:
        out += bytes([n & 0x7f | 0x80]); n >>= 7
    return out + bytes([n]) + b


def xnb(path, readers, body):  # uncompressed DesktopGL xnb, primary object uses reader 1
    data = bytes([len(readers)]) + b''.join(s(f'Microsoft.Xna.Framework.Content.{r}, MonoGame.Framework') + b'\0\0\0\0' for r in readers)
    data += b'\0\x01' + body  # no shared resources; primary object's reader index
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'wb') as f:
        f.write(b'XNBd\x05\x00' + struct.pack('<i', len(data) + 10) + data)


def mgfx(params, key):  # MonoGame 3.8.3 MGFX v10 for OpenGL: one pixel shader, one technique, one pass
    # No vertex shader: SpriteBatch applies its own SpriteEffect pass first, and a pass without one keeps it.
    body = struct.pack('<i', 0)  # no constant buffers
    body += struct.pack('<i?i', 1, False, len(PS)) + PS  # one shader: pixel stage, GLSL source
    body += b'\x01\0\0\0\0' + s('ps_s0') + b'\0' + b'\0\0'  # sampler 0 -> parameter 0; no cbuffers/attributes
    body += struct.pack('<i', len(params) + 1)
    for name, kind in [('SpriteTexture', 't')] + params:  # class, type, name, semantic, annotations, rows, cols
        if kind == 't':
            body += b'\x03\x07' + s(name) + s('') + struct.pack('<iBBii', 0, 0, 0, 0, 0)
        else:
            body += bytes([kind > 1, 3]) + s(name) + s('') + struct.pack('<iBBii', 0, 1, kind, 0, 0) + b'\0' * 4 * kind
    body += struct.pack('<i', 1) + s('Technique1') + struct.pack('<ii', 0, 1) + s('Pass1') + struct.pack('<iii???', 0, -1, 0, 0, 0, 0)
    return b'MGFX\x0a\x00' + struct.pack('<i', key) + body + b'MGFX'


def png(path, rgba):
    raw = b''.join(b'\0' + bytes(rgba) * 128 for _ in range(128))
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
    with open(path, 'wb') as f:
        f.write(b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', 128, 128, 8, 6, 0, 0, 0))
                + chunk(b'IDAT', zlib.compress(raw, 9)) + chunk(b'IEND', b''))


os.makedirs(work, exist_ok=True)
png(f'{work}/grey.png', (128, 128, 128, 255))
png(f'{work}/clear.png', (0, 0, 0, 0))
subprocess.run(['sox', '-R', '-n', '-r', '44100', '-c', '2', '-C', '-1', f'{work}/silence.ogg', 'trim', '0', '5'], check=True)
rsp = ['/platform:DesktopGL', '/profile:HiDef', '/compress:True', f'/outputDir:{content}', f'/intermediateDir:{work}/obj']
for line in open(tsv):
    kind, name = line.rstrip('\n').split('\t')
    if name in NOT_SHIPPED:
        continue
    rel = name.replace('\\', '/')
    out = f'{content}/{rel}.xnb'
    if kind == 'Texture2D':
        src = 'clear.png' if name in TRANSPARENT else 'grey.png'
        rsp += ['/importer:TextureImporter', '/processor:TextureProcessor', '/processorParam:ColorKeyEnabled=False',
                '/processorParam:GenerateMipmaps=False', '/processorParam:PremultiplyAlpha=True',
                '/processorParam:TextureFormat=Color', f'/build:{work}/{src};{rel}.png']
    elif kind == 'SpriteFont':
        base = rel.split('/')[-1]
        size = FONT_SIZES.get(base) or int(base.split('_')[1])
        spf = f'{work}/font{size}.spritefont'
        with open(spf, 'w') as f:
            f.write(f'''<?xml version="1.0" encoding="utf-8"?>
<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics"><Asset Type="Graphics:FontDescription">
<FontName>{FONT}</FontName><Size>{size}</Size><Spacing>0</Spacing><UseKerning>true</UseKerning><Style>Regular</Style>
<DefaultCharacter>?</DefaultCharacter><CharacterRegions><CharacterRegion><Start>&#32;</Start><End>&#126;</End></CharacterRegion>
<CharacterRegion><Start>&#160;</Start><End>&#255;</End></CharacterRegion></CharacterRegions></Asset></XnaContent>
''')
        rsp += ['/importer:FontDescriptionImporter', '/processor:FontDescriptionProcessor',
                '/processorParam:TextureFormat=Color', f'/build:{spf};{rel}.spritefont']
    elif kind == 'SoundEffect':  # 0.1 s of silent 16-bit mono PCM at 22050 Hz
        fmt = struct.pack('<hhiihhh', 1, 1, 22050, 44100, 2, 16, 0)
        xnb(out, ['SoundEffectReader'], struct.pack('<i', 18) + fmt + struct.pack('<i', 4410) + b'\0' * 4410
            + struct.pack('<iii', 0, 2205, 100))
    elif kind == 'Song':  # file name relative to the xnb, then the duration (an Int32Reader object)
        base = rel.split('/')[-1]
        xnb(out, ['SongReader', 'Int32Reader'], s(base + '.ogg') + b'\x02' + struct.pack('<i', 5000))
        shutil.copyfile(f'{work}/silence.ogg', f'{content}/{rel}.ogg')
    elif kind == 'Effect':
        fx = mgfx(EFFECT_PARAMS[rel.split('/')[-1]], zlib.crc32(name.encode()) & 0x7fffffff)
        xnb(out, ['EffectReader'], struct.pack('<i', len(fx)) + fx)
    else:
        sys.exit(f'unknown asset kind {kind} for {name}')
with open(f'{work}/content.mgcb', 'w') as f:
    f.write('\n'.join(rsp) + '\n')
