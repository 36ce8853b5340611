#!/usr/bin/env python3
"""Stand-in for the store's web service, which cannot be had here: a small HTTP server on
127.0.0.1 that answers the requests the library makes, from the files beside this script.

  GET /api30/getSourceSettingsData.json?source=NAME  ->  sources/NAME.json ("default" without a source)
  GET /files/NAME                                    ->  files/NAME

In the JSON, {StoreUrl} is replaced by this server's own address. Anything else answers 404.
Usage: python3 stubs/store/server.py PORT
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))


class StoreHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if url.path == "/api30/getSourceSettingsData.json":
            source = parse_qs(url.query).get("source", ["default"])[0]
            path = os.path.join(HERE, "sources", os.path.basename(source) + ".json")
            content_type = "application/json; charset=utf-8"
        elif url.path.startswith("/files/"):
            path = os.path.join(HERE, "files", os.path.basename(url.path))
            content_type = "image/png" if path.endswith(".png") else "application/octet-stream"
        else:
            path = None

        if not path or not os.path.isfile(path):
            self.send_error(404)
            return

        with open(path, "rb") as f:
            body = f.read()
        if path.endswith(".json"):
            store_url = "http://%s:%d/" % self.server.server_address[:2]
            body = body.replace(b"{StoreUrl}", json.dumps(store_url)[1:-1].encode())

        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8085
    ThreadingHTTPServer(("127.0.0.1", port), StoreHandler).serve_forever()
