#!/usr/bin/env python3
"""Stand-in for the product update server.

Listens on 127.0.0.1 at the port given on the command line. GET /version?product=NAME answers
with the newest version of that product, read from versions.txt beside this file (lines of
NAME=VERSION), or 404 for an unknown product. Any other path (download, help, register pages)
answers with a short page naming it.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

VERSIONS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "versions.txt")


def newest(product):
    with open(VERSIONS, encoding="utf-8") as f:
        for line in f:
            name, _, version = line.strip().partition("=")
            if name == product:
                return version
    return None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if url.path == "/version":
            version = newest(parse_qs(url.query).get("product", [""])[0])
            status, body = (200, version) if version else (404, "unknown product")
        else:
            status, body = 200, "Update server stand-in: " + url.path
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
