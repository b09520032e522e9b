#!/usr/bin/env python3
"""Stand-in for the company's job server that DigiSigner downloads jobs from and uploads signed files to.

Not the real server: a small local replacement for running and testing the program.
    python3 stubs/server.py [port]
listens on 127.0.0.1 (default 8080) and keeps its state in memory, loaded from data.json beside it.
"""
import datetime
import email.parser
import json
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)
FILES = {name: text.encode("utf-8") for name, text in DATA["files"].items()}
CHECKLIST = DATA["checklist_pdf"].encode("latin-1")


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, ctype="application/json"):
        if ctype == "application/json":
            body = json.dumps(body)
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def job_view(self, job):
        base = "http://%s/" % self.headers["Host"]
        date = (datetime.date.today() - datetime.timedelta(days=job["days_ago"])).isoformat()
        view = {k: job[k] for k in ("job_id", "JOB_NO", "ORGANIZATION", "SIGNED_FLAG", "SUBMITTED_FLAG")}
        view.update(JOB_DATE=date, generated_date=date, UNSIGNED_FILE_PATH=base + "files/" + job["file"],
                    CHECKLIST_PDF_LINK=base + "checklists/" + job["job_id"] + ".pdf")
        return view

    def do_GET(self):
        m = re.fullmatch(r"/(export|import)_jobs/([^/]*)", self.path)
        if m:
            return self.reply(200, [self.job_view(j) for j in DATA["jobs"] if j["kind"] == m[1] and j["owner"] == m[2]])
        m = re.fullmatch(r"/files/([^/]+)", self.path)
        if m and m[1] in FILES:
            return self.reply(200, FILES[m[1]], "text/plain")
        m = re.fullmatch(r"/checklists/([^/]+)\.pdf", self.path)
        if m and any(j["job_id"] == m[1] for j in DATA["jobs"]):
            return self.reply(200, CHECKLIST, "application/pdf")
        self.reply(404, "Not found.", "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path == "/login":
            form = {k: v[0] for k, v in parse_qs(body.decode("utf-8")).items()}
            for user in DATA["users"]:
                if user["USER_NAME"] == form.get("user_name") and user["password"] == form.get("password"):
                    return self.reply(200, {"USER_ID": user["USER_ID"], "USER_NAME": user["USER_NAME"]})
            return self.reply(401, "Invalid user name or password.", "text/plain")
        m = re.fullmatch(r"/Upload_(export|import)_signed_file", self.path)
        if not m:
            return self.reply(404, "Not found.", "text/plain")
        head = b"Content-Type: " + self.headers.get("Content-Type", "").encode("latin-1") + b"\r\n\r\n"
        message = email.parser.BytesParser().parsebytes(head + body)
        parts = {p.get_param("name", header="content-disposition"): p for p in message.get_payload()}
        field = lambda name: parts[name].get_payload(decode=True).decode("utf-8") if name in parts else None
        job = next((j for j in DATA["jobs"] if j["kind"] == m[1] and j["job_id"] == field("job_id")
                    and j["owner"] == field("user_id")), None)
        signed = parts.get("signed_file")
        if job is None or signed is None or not signed.get_filename():
            return self.reply(400, "Unknown job, or no signed_file.", "text/plain")
        # The client may send a Windows path as the file name: keep only its last part.
        FILES[re.split(r"[\\/]", signed.get_filename())[-1]] = signed.get_payload(decode=True)
        job["SIGNED_FLAG"] = "1"
        self.reply(200, {"status": "ok"})


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
