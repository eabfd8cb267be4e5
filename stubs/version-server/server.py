#!/usr/bin/env python3
"""Stand-in for the product's web server, which cannot be had here.

Serves the two pages the program asks for at start:
  /get_newest_version.asp            the version given on the command line, as the body's first line
  /save_startup_info.asp?machinecode=...&regcode=...
                                     each query string received is appended, one a line, to the record file
Usage: server.py PORT VERSION RECORD_FILE   (listens on 127.0.0.1)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/get_newest_version.asp":
            body = (VERSION + "\r\n").encode()
        elif url.path == "/save_startup_info.asp":
            with open(RECORD, "a") as record:
                record.write(url.query + "\n")
            body = b"OK\r\n"
        else:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    PORT, VERSION, RECORD = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
