#!/usr/bin/env python3
# Stand-in for the external video player (VLC) that u-Grabber starts for live view and playback: reads the stream URL
# or the file it is given for a few seconds (PLAYER_SECONDS, default 3), logs what it read (stdout, PLAYER_LOG), ends.
import os, sys, time, urllib.request
src = [a for a in sys.argv[1:] if not a.startswith('-')][-1]
end, n = time.time() + float(os.environ.get('PLAYER_SECONDS', '3')), 0
with (urllib.request.urlopen(src, timeout=5) if '://' in src else open(src, 'rb')) as f:
    while time.time() < end:
        b = f.read(65536)
        if not b:
            break
        n += len(b)
line = '%s Player: %s, %d Bytes gelesen\n' % (time.strftime('%H:%M:%S'), src, n)
sys.stdout.write(line)
with open(os.environ.get('PLAYER_LOG', '/tmp/player.log'), 'a') as log:
    log.write(line)
