#!/usr/bin/env python3
# Stand-in for the update server that ToolsEx.CheckUpdates asks (http://viewer.solbetor.example/info)
# and the updater downloads from: an HTTP server on 127.0.0.1 that answers a GET with the file of
# FOLDER named by the last part of the requested URL, and 404 when there is none. The program
# reaches it through http_proxy=http://127.0.0.1:PORT, so the request line carries the whole URL.
# Use: server.py FOLDER [PORT]  (PORT defaults to 8765)
import http.server, os, sys

folder = os.path.abspath(sys.argv[1])
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = self.path.split("?")[0].rstrip("/").split("/")[-1]
        path = os.path.join(folder, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
