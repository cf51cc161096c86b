# Writes a small plain placeholder file for every image/icon file that SStorage.exe.config names
# (.png, .ico, .bmp; 16x16, one colour). Run from anywhere: python3 make_placeholders.py
import os, re, struct, zlib

here = os.path.dirname(os.path.abspath(__file__))
config = open(os.path.join(here, "..", "SStorage.exe.config")).read()
N = 16

def png(rgb):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + bytes(rgb) * N for _ in range(N))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", N, N, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))

def dib(rgb, height, bpp):
    return struct.pack("<IiiHHIIiiII", 40, N, height, 1, bpp, 0, 0, 0, 0, 0, 0)

def bmp(rgb):
    pixels = bytes(rgb[::-1]) * N * N
    return b"BM" + struct.pack("<IHHI", 54 + len(pixels), 0, 0, 54) + dib(rgb, N, 24) + pixels

def ico(rgb):
    image = dib(rgb, 2 * N, 32) + (bytes(rgb[::-1]) + b"\xff") * N * N + b"\0" * 4 * N
    return struct.pack("<HHH", 0, 1, 1) + struct.pack("<BBBBHHII", N, N, 0, 0, 1, 32, len(image), 22) + image

for name in sorted(set(re.findall(r'value="([^"]+\.(?:png|ico|bmp))"', config))):
    rgb = (240, 240, 240) if "Background" in name or "Screen" in name else (70, 130, 180)
    data = {"png": png, "ico": ico, "bmp": bmp}[name.rsplit(".", 1)[1]](rgb)
    with open(os.path.join(here, name), "wb") as f:
        f.write(data)
