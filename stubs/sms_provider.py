#!/usr/bin/env python3
# Stand-in for the SMS provider that the program posts its messages to (the SmsProvider setting):
# an HTTP server on 127.0.0.1 that takes each message POSTed to it (form fields number and text),
# appends it to the file it is given as one line, the number, a tab, the text, and answers OK.
# Usage: python3 sms_provider.py FILE [PORT]   (no port: a free one); it prints the port it uses.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


class SmsProvider(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("utf-8"))
        with open(sys.argv[1], "a", encoding="utf-8") as sent:
            sent.write(form.get("number", [""])[0] + "\t" + form.get("text", [""])[0] + "\n")
        body = b"OK"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), SmsProvider)
print(server.server_address[1], flush=True)
server.serve_forever()
