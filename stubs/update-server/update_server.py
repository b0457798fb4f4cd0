#!/usr/bin/env python3
"""Stand-in for the vendor's update server that PCheckUpdateViewModel calls (standard library only).

POST /api/upgrade.download/appSoftwareDownload (form: type, language, app_type, app_package_name)
  -> {"code":200,"status":true,"msg":"ok","data":{"url","version","is_force","refresh_point_msg","IsUpdate"}}
     (with --status N >= 400: HTTP N and {"code":N,"status":false,...,"data":null})
GET  /download/<package file name> -> the bytes of --package.
Prints "listening http://127.0.0.1:PORT" (PORT 0 = a free port) and stops cleanly on SIGINT/SIGTERM.
Example: update_server.py --port 0 --version V9.9.9 --note "Fixes" --package ./pkg.sh
"""
import argparse, json, os, signal, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

CHECK_PATH = "/api/upgrade.download/appSoftwareDownload"

ap = argparse.ArgumentParser(description="stand-in update server")
ap.add_argument("--port", type=int, default=0, help="port on 127.0.0.1 (0: a free one)")
ap.add_argument("--version", default="V1.0.0", help='version offered, e.g. "V1.2.4"')
ap.add_argument("--note", default="", help="refresh_point_msg: the release note")
ap.add_argument("--package", help="file served as the package")
ap.add_argument("--force", action="store_true", help='is_force = "true"')
ap.add_argument("--status", type=int, default=200, help="HTTP status of the check answer (e.g. 500 for an error)")
ap.add_argument("--quiet", action="store_true", help="no request log")
args = ap.parse_args()
pkg_name = urllib.parse.quote(os.path.basename(args.package)) if args.package else "package"


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, ctype):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def do_POST(self):
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode())
        if urllib.parse.urlsplit(self.path).path != CHECK_PATH:
            return self.send(404, b"not found", "text/plain")
        if not args.quiet:
            print("check", {k: v[0] for k, v in form.items()}, flush=True)
        if args.status >= 400:
            ans = {"code": args.status, "status": False, "msg": "error", "data": None}
        else:
            host, port = self.server.server_address[:2]
            ans = {"code": 200, "status": True, "msg": "ok", "data": {
                "url": f"http://{host}:{port}/download/{pkg_name}", "version": args.version,
                "is_force": "true" if args.force else "false", "refresh_point_msg": args.note, "IsUpdate": True}}
        self.send(args.status, json.dumps(ans, ensure_ascii=False).encode(), "application/json; charset=utf-8")

    def do_GET(self):
        if args.package and self.path == f"/download/{pkg_name}" and os.path.isfile(args.package):
            with open(args.package, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        self.send(404, b"not found", "text/plain")

    do_HEAD = do_GET

    def log_message(self, fmt, *a):
        if not args.quiet:
            sys.stderr.write("%s\n" % (fmt % a))


server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
for sig in (signal.SIGINT, signal.SIGTERM):  # SIGINT too: a background job starts with it ignored
    signal.signal(sig, lambda *_: sys.exit(0))
print(f"listening http://127.0.0.1:{server.server_address[1]}", flush=True)
try:
    server.serve_forever()
except SystemExit:
    pass
finally:
    server.server_close()
    print("stopped", flush=True)
