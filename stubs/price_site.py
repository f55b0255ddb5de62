#!/usr/bin/env python3
# Stand-in for the exchange's price site that PriceUpdatingForm reads (the PriceSite setting): an
# HTTP server on 127.0.0.1 that answers a request for the instrument code in query parameter i with
# that instrument's price row, in the layout AddPriceInfo parses; an unknown code gets 404.
# The rows come from the data file it is given: one instrument a line, its code, a space, its row.
# Usage: python3 price_site.py DATAFILE [PORT]   (no port: a free one); it prints the port it uses.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

rows = {}
with open(sys.argv[1], encoding="utf-8") as data:
    for line in data:
        if line.strip():
            code, row = line.split(None, 1)
            rows[code] = row.strip()


class PriceSite(BaseHTTPRequestHandler):
    def do_GET(self):
        code = parse_qs(urlparse(self.path).query).get("i", [""])[0]
        body = rows.get(code, "").encode("utf-8")
        self.send_response(200 if code in rows else 404)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), PriceSite)
print(server.server_address[1], flush=True)
server.serve_forever()
