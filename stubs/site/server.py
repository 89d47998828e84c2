#!/usr/bin/env python3
"""Stand-in for the product website's version service, which can't be reached from here.

Answers GET /catalog/version.php?product_id=ID with the newest version of that product, read
from a data file of "product_id=version" lines at every request. It serves as an HTTP proxy too:
the program asks for http://www.filetools.example/..., so start it and point the program at it:

    python3 stubs/site/server.py --port 8642 &
    http_proxy=http://127.0.0.1:8642 MONO_IOMAP=all mono bin/Debug/net48/SplitAndMerge.exe
"""
import argparse
import http.server
import os
import urllib.parse


def newest_version(data_file, product_id):
    with open(data_file, encoding="utf-8") as lines:
        for line in lines:
            field, _, value = line.strip().partition("=")
            if field == product_id and value:
                return value
    return None


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        version = None
        if url.path == "/catalog/version.php":
            version = newest_version(self.server.data_file, query.get("product_id", [""])[0])
        body = (version or "Not found").encode("utf-8")
        self.send_response(200 if version else 404)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8642)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "versions.txt"))
    args = parser.parse_args()
    server = http.server.HTTPServer(("127.0.0.1", args.port), Handler)
    server.data_file = args.data
    server.serve_forever()


if __name__ == "__main__":
    main()
