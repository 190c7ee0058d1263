#!/usr/bin/env python3
"""Stand-in for the Veact API (sign-in and datahub): issues bearer tokens only to the client
IDs and secrets in veact.json, and answers the datahub customer query for a phone number from
the same file to requests that carry an issued token.

usage: veact.py [--port 8092]   (token: POST /v1/oauth2/token, customers: GET /dealership/customers?phone=)
"""
import argparse, json, os, secrets, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))
LIFETIME = 3600
tokens = {}


def data():
    with open(os.path.join(HERE, "veact.json"), encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))
        client_id = form.get("client_id", [""])[0]
        secret = form.get("client_secret", [""])[0]
        if form.get("grant_type", [""])[0] != "client_credentials" or \
                not any(c["client_id"] == client_id and c["client_secret"] == secret for c in data()["clients"]):
            return self.reply(401, {"error": "invalid_client"})
        token = secrets.token_hex(16)
        tokens[token] = time.time() + LIFETIME
        self.reply(200, {"token_type": "Bearer", "access_token": token, "expires_in": LIFETIME})

    def do_GET(self):
        url = urlparse(self.path)
        token = self.headers.get("authorization", "").split(" ")[-1]
        if tokens.get(token, 0) < time.time():
            return self.reply(401, {"error": "invalid_token"})
        if url.path != "/dealership/customers":
            return self.reply(404, {"error": "not_found"})
        phone = parse_qs(url.query).get("phone", [""])[0]
        self.reply(200, [c for c in data()["customers"] if phone in c.get("phones", [])])

    def reply(self, code, payload):
        text = json.dumps(payload).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(text)))
        self.end_headers()
        self.wfile.write(text)

    def log_message(self, *a):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8092)
    args = parser.parse_args()
    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
