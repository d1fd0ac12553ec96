#!/usr/bin/env python3
"""Stand-in for the launcher's update server, which these machines can't reach.

It lays out, in a new temporary folder, what the launcher fetches: validation.cfg (the config that
ValidationConfig reads, with the size and MD5 of every game file), each game file, crysiswars.zip
(the update archive of those files), cwserver.zip (Server/ with the server manager), the updater and
launcher_update.zip; then serves that folder on 127.0.0.1. The launcher reaches it through http_proxy,
so a request line carries the whole URL: the path is taken from it, and the -local server's /updates/
prefix is dropped, so both servers get the same data.
"""
import argparse
import functools
import hashlib
import http.server
import os
import shutil
import tempfile
import urllib.parse
import zipfile

here = os.path.dirname(os.path.abspath(__file__))


def lay_out(data, args):
    shutil.copytree(os.path.join(here, 'game-files'), data, dirs_exist_ok=True)
    for bits in ('Bin64', 'Bin32'):
        os.makedirs(os.path.join(data, bits))
        shutil.copy(args.game, os.path.join(data, bits, 'Crysis.exe'))

    files = sorted(os.path.relpath(os.path.join(root, name), data).replace(os.sep, '/')
                   for root, _, names in os.walk(data) for name in names)
    lines = ['version=%d' % args.version, 'launcher=%s' % args.launcher_version]
    with zipfile.ZipFile(os.path.join(data, 'crysiswars.zip'), 'w', zipfile.ZIP_DEFLATED) as z:
        for relative in files:
            path = os.path.join(data, relative)
            with open(path, 'rb') as f:
                md5 = hashlib.md5(f.read()).hexdigest()
            lines.append('file=%s|%d|%s' % (relative, os.path.getsize(path), md5))
            z.write(path, relative)
    with open(os.path.join(data, 'validation.cfg'), 'w') as f:
        f.write('\n'.join(lines) + '\n')

    server_files = os.path.join(here, 'server-files')
    with zipfile.ZipFile(os.path.join(data, 'cwserver.zip'), 'w', zipfile.ZIP_DEFLATED) as z:
        for root, _, names in os.walk(server_files):
            for name in names:
                z.write(os.path.join(root, name), os.path.relpath(os.path.join(root, name), server_files))
        z.write(args.game, 'Server/Crysis Wars Server Manager.exe')

    shutil.copy(args.updater, os.path.join(data, 'Crysis Wars Launcher Updater.exe'))
    with zipfile.ZipFile(os.path.join(data, 'launcher_update.zip'), 'w', zipfile.ZIP_DEFLATED) as z:
        z.write(args.launcher, os.path.basename(args.launcher))


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        path = urllib.parse.urlsplit(path).path
        if path.startswith('/updates/'):
            path = path[len('/updates'):]
        return super().translate_path(path)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('port', type=int)
    parser.add_argument('game', help='the stand-in game, served as Bin64/Crysis.exe, Bin32/Crysis.exe and the server manager')
    parser.add_argument('updater', help='the stand-in updater')
    parser.add_argument('launcher', help='the launcher build, put into launcher_update.zip')
    parser.add_argument('--version', type=int, default=20261213, help='the latest game version in the config')
    parser.add_argument('--launcher-version', default='1.0.0.0', help='the latest launcher version in the config')
    args = parser.parse_args()

    data = tempfile.mkdtemp(prefix='update-server-')
    lay_out(data, args)
    server = http.server.ThreadingHTTPServer(('127.0.0.1', args.port), functools.partial(Handler, directory=data))
    print('Stand-in update server on 127.0.0.1:%d, serving %s' % (args.port, data), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
