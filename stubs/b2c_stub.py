#!/usr/bin/env python3
"""Stand-in for the Azure AD B2C sign-in service: its authorize and token endpoints, bound to 127.0.0.1
and called as https://localhost:PORT/tfp/TENANT/POLICY/oauth2/v2.0/ (Mono refuses the certificate for
an IP address). Usage: b2c_stub.py [PORT] (or B2C_STUB_PORT).
Makes a self-signed certificate (cert.pem beside this file) with openssl and has Mono trust it.
B2C_STUB_RESET_POLICY names the reset-password policy (B2C_1_reset when unset)."""
import base64, hashlib, json, os, secrets, ssl, subprocess, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
CERT, KEY = os.path.join(HERE, "cert.pem"), os.path.join(HERE, "key.pem")
RESET_POLICY = os.environ.get("B2C_STUB_RESET_POLICY", "B2C_1_reset")
codes, refresh_tokens = {}, {}


def b64url(data):
    return base64.urlsafe_b64encode(data).rstrip(b"=").decode()


def issue_tokens(user, tenant, policy, client_id, scope):
    now = int(time.time())
    claims = {"iss": f"https://127.0.0.1/{tenant}/v2.0/", "sub": user, "aud": client_id, "tfp": policy,
              "preferred_username": user, "name": user, "iat": now, "nbf": now, "exp": now + 3600}
    refresh_token = secrets.token_urlsafe(32)
    refresh_tokens[refresh_token] = (user, tenant, policy, client_id, scope)
    return {"token_type": "Bearer", "access_token": secrets.token_urlsafe(32), "expires_in": 3600, "scope": scope,
            "refresh_token": refresh_token, "client_info": b64url(json.dumps({"uid": user, "utid": tenant}).encode()),
            "id_token": b64url(b'{"alg":"none","typ":"JWT"}') + "." + b64url(json.dumps(claims).encode()) + "."}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, content_type):
        data = body.encode()
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        _, _, tenant, policy, *endpoint = url.path.split("/")
        q = dict(parse_qsl(url.query))
        if endpoint[-1:] != ["authorize"] or not q.get("username"):
            return self.answer(404, "sign in first", "text/plain")
        if q.get("forgot_password") and policy != RESET_POLICY:
            fields = {"error": "access_denied", "error_description": "AADB2C90118: The user has forgotten their password."}
        else:
            code = secrets.token_urlsafe(32)
            codes[code] = (q["username"], tenant, policy, q["client_id"], q["scope"], q["code_challenge"])
            fields = {"code": code}
        fields["state"] = q.get("state", "")
        inputs = "".join(f'<input type="hidden" name="{k}" value="{v}"/>\n' for k, v in fields.items())
        self.answer(200, f'<form method="post" action="{q["redirect_uri"]}">\n{inputs}</form>', "text/html")

    def do_POST(self):
        form = dict(parse_qsl(self.rfile.read(int(self.headers["Content-Length"])).decode()))
        grant = None
        if form.get("grant_type") == "authorization_code" and form.get("code") in codes:
            *grant, challenge = codes.pop(form["code"])
            if b64url(hashlib.sha256(form.get("code_verifier", "").encode()).digest()) != challenge:
                grant = None
        elif form.get("grant_type") == "refresh_token":
            grant = refresh_tokens.pop(form.get("refresh_token"), None)
        if not urlsplit(self.path).path.endswith("/token") or grant is None:
            return self.answer(400, json.dumps({"error": "invalid_grant"}), "application/json")
        self.answer(200, json.dumps(issue_tokens(*grant)), "application/json")


def main():
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ["B2C_STUB_PORT"])
    if not os.path.exists(CERT):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365", "-subj", f"/CN=localhost/O=B2C stand-in {secrets.token_hex(4)}",
                        "-addext", "subjectAltName=DNS:localhost,IP:127.0.0.1", "-keyout", KEY, "-out", CERT],
                       check=True, capture_output=True)
    subprocess.run(["cert-sync", "--user", CERT], check=True, capture_output=True)
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(CERT, KEY)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
