# Stand-in for the search API that FirstForm talks to, which can't be had here: it answers the
# routes that the client sends (update, hotkeywords, search) from data.json beside this file.
# Usage: python3 server.py PORT [--version N]
import argparse
import json
import os
import time
from collections import Counter
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)


def search(keyword, count, category, start):
    """Items whose name contains keyword (case-insensitive), of category unless it is empty."""
    began = time.time()
    matches = [item for item in DATA["items"] if keyword.lower() in item["name"].lower()]
    cats = Counter(item["cat_value"] for item in matches)
    if category:
        matches = [item for item in matches if item["cat_value"] == category]
    page = matches[start:start + count]
    meta = {"total": str(len(matches)), "total_found": str(len(matches)), "docs": str(len(DATA["items"])),
            "time": "%.3f" % (time.time() - began), "hits": str(len(page)), "keyword": keyword}
    return {"cats": {"items": [{"category": c, "num": n} for c, n in cats.items()], "meta": meta},
            "result": {"items": page, "meta": meta}}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if url.path == "/update":
            self.reply({"version": self.server.version, "link": DATA["link"]})
        elif url.path == "/hotkeywords":
            self.reply({"words": DATA["words"]})
        elif url.path == "/search":
            keyword = query.get("keyword", "")
            if keyword == "":
                self.reply("empty keyword")
            else:
                self.reply(search(keyword, int(query.get("count", 20)), query.get("category", ""),
                                  int(query.get("start", 0))))
        else:
            self.send_error(404)

    def reply(self, body):
        text = body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)
        data = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8" if isinstance(body, str) else "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("port", type=int)
    parser.add_argument("--version", type=int, default=DATA["version"])
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.version = args.version
    server.serve_forever()
