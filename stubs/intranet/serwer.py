#!/usr/bin/env python3
"""Stand-in for the intranet's decisions database: GET /decyzje/firmware/<product code> answers the
JSON list of the firmware current for that code, read from the data file (an empty list for an
unknown code). Usage: serwer.py firmware.json port"""
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Obsluga(BaseHTTPRequestHandler):
    def do_GET(self):
        czesci = self.path.strip("/").split("/")
        if len(czesci) != 3 or czesci[:2] != ["decyzje", "firmware"]:
            self.send_error(404)
            return
        with open(sys.argv[1], encoding="utf-8") as f:
            aktualne = json.load(f).get(czesci[2], [])
        tresc = json.dumps(aktualne).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(tresc)))
        self.end_headers()
        self.wfile.write(tresc)

HTTPServer(("127.0.0.1", int(sys.argv[2])), Obsluga).serve_forever()
