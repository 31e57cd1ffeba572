# Stand-in for the print server: answers POST /getJob_query from jobs.json beside it.
import json, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

JOBS = json.load(open(os.path.join(os.path.dirname(__file__), "jobs.json")))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/getJob_query":
            return self.send_error(404)
        session = json.loads(self.rfile.read(int(self.headers["Content-Length"])))["session"]
        jobs = JOBS.get(session)
        reply = {"msg": "%d 个打印任务" % len(jobs), "data": jobs} if jobs is not None else {"msg": "会话不存在", "data": []}
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps(reply).encode())


server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("listening", flush=True)
server.serve_forever()
