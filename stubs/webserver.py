#!/usr/bin/python3
# Stand-in for the program's web servers (update_81.xml, release zip, tool files, updates list).
# Usage: webserver.py <folder> <port>   (listens on 127.0.0.1; the program reaches it through
# http_proxy=http://127.0.0.1:<port>). Rule: a request is served by its URL path alone, whatever
# the host: "GET http://www.host.example/uploads/update_81.xml" (proxy style) and
# "GET /uploads/update_81.xml" both answer <folder>/uploads/update_81.xml; anything else is 404.
# Each request is logged to stderr as "<status> <method> <url as requested>". Stops on SIGTERM.
import http.server, os, signal, sys, urllib.parse

ROOT = os.path.realpath(sys.argv[1])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self, body=True):
        path = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path)
        f = os.path.realpath(os.path.join(ROOT, path.lstrip('/')))
        if not f.startswith(ROOT + os.sep) or not os.path.isfile(f):
            self.send_error(404)
            return
        data = open(f, 'rb').read()
        self.send_response(200)
        self.send_header('Content-Type', 'application/octet-stream')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        if body:
            self.wfile.write(data)

    def do_HEAD(self):
        self.do_GET(False)

    def log_request(self, code='-', size='-'):
        sys.stderr.write('%s %s %s\n' % (code, self.command, self.path))
        sys.stderr.flush()

    def log_message(self, *args):
        pass


signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[2])), Handler).serve_forever()
