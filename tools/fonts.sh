#!/bin/sh
# Puts the four fonts the PDF forms load from the site's fonts/ folder (src/fonts/: arial.ttf, simkai.ttf,
# simhei.ttf, simsun.ttc) in place, from Debian's free font packages. They are not committed (src/fonts/ is ignored).
#   arial.ttf  <- Liberation Sans (fonts-liberation, metric-compatible with Arial)
#   simkai.ttf <- AR PL KaitiM GB (fonts-arphic-gkai00mp), a Kai TrueType font
#   simsun.ttc <- AR PL UMing (fonts-arphic-uming), a Ming/Song collection of 4 faces: the code takes face ",1"
#   simhei.ttf <- face 0 of WenQuanYi Zen Hei (fonts-wqy-zenhei), taken out of its .ttc with fontTools, since
#                 iTextSharp reads a file named .ttf as a single font and Debian has no Hei .ttf with Latin glyphs
set -e
cd "$(dirname "$0")/.."
need=""
for p in fonts-liberation fonts-arphic-gkai00mp fonts-arphic-uming fonts-wqy-zenhei python3-fonttools; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
mkdir -p src/fonts
ln -sf /usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf src/fonts/arial.ttf
ln -sf /usr/share/fonts/truetype/arphic-gkai00mp/gkai00mp.ttf src/fonts/simkai.ttf
ln -sf /usr/share/fonts/truetype/arphic/uming.ttc src/fonts/simsun.ttc
if [ ! -s src/fonts/simhei.ttf ]; then
    /usr/bin/python3 -c 'import sys; from fontTools.ttLib import TTCollection; TTCollection(sys.argv[1])[0].save(sys.argv[2])' \
        /usr/share/fonts/truetype/wqy/wqy-zenhei.ttc src/fonts/simhei.ttf
fi
