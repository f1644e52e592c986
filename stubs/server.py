#!/usr/bin/env python3
"""Stand-in for the provider's account service, on 127.0.0.1.

POST /login (login, password): the subscriber from accounts.json beside this file as the
program's Phpapi JSON, or {"error": true, "error_msg": ...}.
POST /notifications (uid): that subscriber's notifications, a JSON array of number/msg/id.
POST /register (AppCopy's form): "OK" for a MachineID and AbonLogin not yet registered, else
"COPY_EXIST"; registrations are kept, a line each, in a file.

Usage: server.py [PORT [REGISTRATIONS_FILE]], by default 8765 and garlatra-registrations.txt in
the temporary folder.
"""
import json, os, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
REGISTRATIONS = sys.argv[2] if len(sys.argv) > 2 else os.path.join(tempfile.gettempdir(), "garlatra-registrations.txt")


def accounts():
    with open(os.path.join(HERE, "accounts.json"), encoding="utf-8") as f:
        return json.load(f)


def login(form):
    for account in accounts():
        if account["user"]["login"] == form.get("login") and account["password"] == form.get("password"):
            return {"error": False, "uid": account["uid"], "user": account["user"]}
    return {"error": True, "error_msg": "Неверный логин или пароль."}


def notifications(form):
    return next((a["notifications"] for a in accounts() if a["uid"] == form.get("uid")), [])


def register(form):
    copy = "%s\t%s" % (form.get("MachineID", ""), form.get("AbonLogin", ""))
    known = open(REGISTRATIONS, encoding="utf-8").read().splitlines() if os.path.exists(REGISTRATIONS) else []
    if copy in known:
        return "COPY_EXIST"
    with open(REGISTRATIONS, "a", encoding="utf-8") as f:
        f.write(copy + "\n")
    return "OK"


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        if self.path == "/login":
            reply, kind = json.dumps(login(form), ensure_ascii=False), "application/json"
        elif self.path == "/notifications":
            reply, kind = json.dumps(notifications(form), ensure_ascii=False), "application/json"
        elif self.path == "/register":
            reply, kind = register(form), "text/plain"
        else:
            self.send_error(404)
            return
        data = reply.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
