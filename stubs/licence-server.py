#!/usr/bin/env python3
# Stand-in for the licence web service (SOAP over HTTP), which can't be had here. It always refuses:
# validateApplication is answered with no validation, registerUserInformation with a refusal message.
# Listens on loopback only. Usage: licence-server.py [port=8731]
import re, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

URN = "urn:LicensService"
REFUSAL = "Registreringen nekades: licensservern tar inte emot nya registreringar."

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8", "replace")
        m = re.search(r"<(?:\w+:)?Body[^>]*>\s*<(?:\w+:)?(\w+)", body)
        method = m.group(1) if m else ""
        if method == "registerUserInformation":
            result = "<registerUserInformationResult>%s</registerUserInformationResult>" % REFUSAL
        elif method == "validateApplication":
            result = ""
        else:
            self.send_error(400, "Unknown operation")
            return
        reply = ('<?xml version="1.0" encoding="utf-8"?>'
                 '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                 '<%sResponse xmlns="%s">%s</%sResponse></soap:Body></soap:Envelope>' % (method, URN, result, method)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)

    def log_message(self, fmt, *args):
        sys.stderr.write("licence-server: %s\n" % (fmt % args))

if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
