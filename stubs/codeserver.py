#!/usr/bin/env python3
"""Stand-in for the game's promo-code server: python3 stubs/codeserver.py PORT (on 127.0.0.1).
A promo code is a purchase check and stays in force: every request is answered
<BADCODE></BADCODE><DATAOK></DATAOK>."""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        body = b"<BADCODE></BADCODE><DATAOK></DATAOK>"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Refuse).serve_forever()
