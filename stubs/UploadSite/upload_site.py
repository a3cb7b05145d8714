#!/usr/bin/env python3
"""Stand-in for the online site's image upload (https://<domain>/public/images/upload.php).

An HTTPS server on localhost that answers a POST to /public/images/upload.php by saving the
multipart field "file" under its own file name in the folder named below; other paths answer 404.

usage: upload_site.py PORT FOLDER CERT_FILE KEY_FILE
"""
import email.parser
import email.policy
import http.server
import os
import ssl
import sys

PORT, FOLDER, CERT, KEY = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path.split('?')[0] != '/public/images/upload.php':
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        head = 'Content-Type: %s\r\n\r\n' % self.headers.get('Content-Type', '')
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(head.encode() + body)
        saved = []
        for part in message.iter_parts() if message.is_multipart() else []:
            if part.get_param('name', header='content-disposition') == 'file' and part.get_filename():
                name = os.path.basename(part.get_filename().replace('\\', '/'))
                with open(os.path.join(FOLDER, name), 'wb') as out:
                    out.write(part.get_payload(decode=True))
                saved.append(name)
        self.send_response(200 if saved else 400)
        self.send_header('Content-Type', 'text/plain')
        self.end_headers()
        self.wfile.write(('saved ' + ' '.join(saved) if saved else 'no file').encode())


if __name__ == '__main__':
    os.makedirs(FOLDER, exist_ok=True)
    server = http.server.ThreadingHTTPServer(('localhost', PORT), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(CERT, KEY)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
