#!/usr/bin/env python3
"""Local stand-in for the web services the screen recorder talks to (python3 standard library only).

It replaces the maker's video sites and cloud (YouTube, ShowMore/RecCloud, Google Drive, Dropbox, Vimeo,
Youku, iQIYI), the update server and the image-share service. It listens on 127.0.0.1 only; the program
finds it through the setting AppConfig.ServiceHost (default "127.0.0.1:8765").

    python3 standin_server.py [--port 8765] [--root FOLDER] [--version 2.4.3.0]

Routes (svc is youtube, showmore, reccloud, googledrive, dropbox, vimeo, youku or iqiyi):
  POST|PUT /<svc>/upload?name=F[&title=&desc=&privacy=&password=&category=]
        Body: the raw file bytes (Content-Length). Stored as <root>/<svc>/<id>/<F> plus meta.json.
        Answer: {"status":1,"info":"ok","data":{"id":id,"url":"<base>/u/<id>","play_url":"<base>/u/<id>/play"}}
        A file name containing "refuse" is refused after the body is read:
        HTTP 403 with {"status":0,"info":"The server refused the upload","data":{"error_code":"-102"}}.
        A file name containing "slow" is read slowly (256 KB every 0.1 s), so a transfer can be stopped midway.
        A transfer that breaks off leaves nothing stored.
  GET  /<svc>/upload                upload page (choose a file; the page sends it to the route above)
  GET  /<svc>/manage[?uniqid=id]    list of the uploads of that service (or the one id)
  POST /showmore/update             JSON {id,title,desc,permission,password,category} -> {"status":1}
  GET  /showmore/categories         {"status":1,"data":[{"id":..,"name":..,"display_name":..}, ...]}
  GET  /u/<id>, /u/<id>/play        page of an uploaded video;  GET /u/<id>/file  the stored bytes
  GET  /version                     text/plain: <root>/version.txt if present, else the --version argument
  POST /share?target=T              body: a PNG. Stored as <root>/share/<id>.png.
                                    Answer: {"status":1,"url":"<base>/s/<id>.png"};  GET /s/<id>.png gives it back
  GET  /                            index of everything stored
"""
import argparse
import html
import json
import os
import random
import shutil
import string
import time
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SERVICES = ("youtube", "showmore", "reccloud", "googledrive", "dropbox", "vimeo", "youku", "iqiyi")
CATEGORIES = [("1", "Education", "Education"), ("2", "Games", "Games"), ("3", "Music", "Music"),
              ("4", "Others", "Others")]
CHUNK = 64 * 1024

ROOT = "."
VERSION = "2.4.3.0"


def new_id():
    return "".join(random.choice(string.ascii_lowercase + string.digits) for _ in range(7))


def find_upload(uid):
    """Returns (folder, meta) of the upload with this id, or (None, None)."""
    if not uid or not all(c.isalnum() for c in uid):
        return None, None
    for svc in SERVICES:
        folder = os.path.join(ROOT, svc, uid)
        meta_path = os.path.join(folder, "meta.json")
        if os.path.isfile(meta_path):
            with open(meta_path, encoding="utf-8") as f:
                return folder, json.load(f)
    return None, None


def list_uploads(svc=None):
    items = []
    for s in ([svc] if svc else SERVICES):
        base = os.path.join(ROOT, s)
        if not os.path.isdir(base):
            continue
        for uid in sorted(os.listdir(base)):
            folder, meta = find_upload(uid)
            if meta:
                items.append(meta)
    return items


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    server_version = "StandinServer/1.0"

    # ---- helpers ----
    def base(self):
        return "http://%s" % (self.headers.get("Host") or "%s:%d" % self.server.server_address[:2])

    def send_body(self, code, body, ctype):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def send_json(self, obj, code=200):
        self.send_body(code, json.dumps(obj), "application/json; charset=utf-8")

    def send_page(self, title, inner, code=200):
        page = ("<!DOCTYPE html><html><head><meta charset='utf-8'><title>%s</title></head>"
                "<body><h1>%s</h1>%s</body></html>") % (html.escape(title), html.escape(title), inner)
        self.send_body(code, page, "text/html; charset=utf-8")

    def read_body(self, target=None, slow=False):
        """Reads Content-Length bytes into target (a file) or returns them. Raises on a short read."""
        length = int(self.headers.get("Content-Length") or 0)
        data = bytearray()
        left = length
        while left > 0:
            chunk = self.rfile.read(min(CHUNK, left))
            if not chunk:
                raise ConnectionError("client stopped sending")
            left -= len(chunk)
            if target is not None:
                target.write(chunk)
            else:
                data += chunk
            if slow and (length - left) % (256 * 1024) < CHUNK:
                time.sleep(0.1)
        return bytes(data)

    def parts(self):
        url = urllib.parse.urlsplit(self.path)
        q = {k: v[-1] for k, v in urllib.parse.parse_qs(url.query, keep_blank_values=True).items()}
        return [p for p in url.path.split("/") if p], q

    def log_message(self, fmt, *args):
        print("%s %s" % (self.address_string(), fmt % args), flush=True)

    # ---- GET ----
    def do_GET(self):
        p, q = self.parts()
        if not p:
            rows = "".join("<li><a href='/u/%s'>%s</a> (%s)</li>" % (m["id"], html.escape(m["name"]), m["service"])
                           for m in list_uploads())
            return self.send_page("Stand-in web services", "<ul>%s</ul>" % rows)
        if p == ["version"]:
            version = VERSION
            vfile = os.path.join(ROOT, "version.txt")
            if os.path.isfile(vfile):
                with open(vfile, encoding="utf-8") as f:
                    version = f.read().strip() or VERSION
            return self.send_body(200, version, "text/plain; charset=utf-8")
        if p == ["showmore", "categories"]:
            return self.send_json({"status": 1, "data": [{"id": i, "name": n, "display_name": d}
                                                         for i, n, d in CATEGORIES]})
        if len(p) == 2 and p[0] in SERVICES and p[1] == "upload":
            return self.upload_page(p[0])
        if len(p) == 2 and p[0] in SERVICES and p[1] == "manage":
            items = list_uploads(p[0])
            if q.get("uniqid"):
                items = [m for m in items if m["id"] == q["uniqid"]]
            rows = "".join("<li><a href='/u/%s'>%s</a> %s</li>" % (m["id"], html.escape(m["name"]),
                                                                   html.escape(m.get("title", "")))
                           for m in items)
            return self.send_page("Manage %s uploads" % p[0], "<ul>%s</ul>" % (rows or "<li>No uploads</li>"))
        if len(p) in (2, 3) and p[0] == "u":
            folder, meta = find_upload(p[1])
            if not meta:
                return self.send_page("Not found", "", 404)
            if len(p) == 3 and p[2] == "file":
                with open(os.path.join(folder, meta["name"]), "rb") as f:
                    return self.send_body(200, f.read(), "application/octet-stream")
            inner = "<p>%s</p><video controls src='/u/%s/file'></video><p><a href='/u/%s/file'>%s</a></p>" % (
                html.escape(meta.get("desc", "")), meta["id"], meta["id"], html.escape(meta["name"]))
            return self.send_page(meta.get("title") or meta["name"], inner)
        if len(p) == 2 and p[0] == "s":
            path = os.path.join(ROOT, "share", os.path.basename(p[1]))
            if os.path.isfile(path):
                with open(path, "rb") as f:
                    return self.send_body(200, f.read(), "image/png")
        return self.send_page("Not found", "", 404)

    def upload_page(self, svc):
        inner = """<input type='file' id='f'> <button onclick='send()'>Upload</button><p id='r'></p>
<script>
function send() {
  var f = document.getElementById('f').files[0]; if (!f) return;
  var x = new XMLHttpRequest();
  x.open('POST', '/%s/upload?name=' + encodeURIComponent(f.name));
  x.upload.onprogress = function (e) { document.getElementById('r').textContent = Math.floor(e.loaded * 100 / e.total) + '%%'; };
  x.onload = function () { var j = JSON.parse(x.responseText);
    document.getElementById('r').innerHTML = j.status == 1 ? '<a href="' + j.data.url + '">' + j.data.url + '</a>' : j.info; };
  x.send(f);
}
</script>""" % svc
        self.send_page("Upload to %s" % svc, inner)

    # ---- POST / PUT ----
    def do_PUT(self):
        self.do_POST()

    def do_POST(self):
        p, q = self.parts()
        if len(p) == 2 and p[0] in SERVICES and p[1] == "upload":
            return self.receive_upload(p[0], q)
        if p == ["showmore", "update"]:
            try:
                info = json.loads(self.read_body() or b"{}")
            except ValueError:
                return self.send_json({"status": 0, "info": "bad request"}, 400)
            folder, meta = find_upload(str(info.get("id", "")))
            if not meta:
                return self.send_json({"status": 0, "info": "video not found"})
            for k in ("title", "desc", "permission", "password", "category"):
                if k in info:
                    meta[k] = info[k]
            with open(os.path.join(folder, "meta.json"), "w", encoding="utf-8") as f:
                json.dump(meta, f)
            return self.send_json({"status": 1, "info": "ok"})
        if p == ["share"]:
            data = self.read_body()
            if not data.startswith(b"\x89PNG"):
                return self.send_json({"status": 0, "info": "not a PNG image"}, 400)
            sid = new_id()
            os.makedirs(os.path.join(ROOT, "share"), exist_ok=True)
            with open(os.path.join(ROOT, "share", sid + ".png"), "wb") as f:
                f.write(data)
            return self.send_json({"status": 1, "info": "ok", "target": q.get("target", ""),
                                   "url": "%s/s/%s.png" % (self.base(), sid)})
        return self.send_json({"status": 0, "info": "not found"}, 404)

    def receive_upload(self, svc, q):
        name = os.path.basename(q.get("name") or "upload.bin") or "upload.bin"
        uid = new_id()
        folder = os.path.join(ROOT, svc, uid)
        os.makedirs(folder)
        path = os.path.join(folder, name)
        try:
            with open(path, "wb") as f:
                self.read_body(f, slow="slow" in name.lower())
        except (ConnectionError, OSError) as e:
            shutil.rmtree(folder, ignore_errors=True)
            self.close_connection = True
            self.log_message("upload of %s broke off: %s", name, e)
            return
        if "refuse" in name.lower():
            shutil.rmtree(folder, ignore_errors=True)
            return self.send_json({"status": 0, "info": "The server refused the upload",
                                   "data": {"error_code": "-102"}}, 403)
        meta = {"id": uid, "service": svc, "name": name, "size": os.path.getsize(path),
                "title": q.get("title", ""), "desc": q.get("desc", ""), "privacy": q.get("privacy", ""),
                "password": q.get("password", ""), "category": q.get("category", "")}
        with open(os.path.join(folder, "meta.json"), "w", encoding="utf-8") as f:
            json.dump(meta, f)
        base = self.base()
        self.send_json({"status": 1, "info": "ok",
                        "data": {"id": uid, "url": "%s/u/%s" % (base, uid), "play_url": "%s/u/%s/play" % (base, uid)}})


def main():
    global ROOT, VERSION
    ap = argparse.ArgumentParser(description="Local stand-in for the recorder's web services.")
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--root", default=os.path.join(os.path.expanduser("~"), ".local", "share", "standin_server"))
    ap.add_argument("--version", default="2.4.3.0", help="version published at /version (no version.txt)")
    args = ap.parse_args()
    ROOT = os.path.abspath(args.root)
    VERSION = args.version
    os.makedirs(ROOT, exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    print("stand-in server on http://127.0.0.1:%d, files in %s" % (args.port, ROOT), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
