#!/usr/bin/env python3
# Stand-in for the mail servers the programs send through (DT_MailUtils: SMTP on port 25 of the
# hosts it names; the hosts file points them at this machine). It accepts every message without
# authentication and stores each one as mail-N.txt in the given folder: the envelope sender and
# recipients, a blank line, then the message as sent.
#   python3 smtp_stub.py PORT FOLDER
import os
import socketserver
import sys


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())

    def handle(self):
        sender, rcpts = "", []
        self.reply("220 localhost SMTP stand-in")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            cmd = line.decode("utf-8", "replace").strip()
            verb = cmd[:4].upper()
            if verb in ("EHLO", "HELO"):
                self.reply("250 localhost")
            elif verb == "MAIL":
                sender, rcpts = cmd[10:].split(" ")[0].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                rcpts.append(cmd[8:].split(" ")[0].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 end with .")
                body = []
                while True:
                    data = self.rfile.readline().decode("utf-8", "replace")
                    if not data or data.rstrip("\r\n") == ".":
                        break
                    body.append(data[1:] if data.startswith("..") else data)
                self.server.store(sender, rcpts, "".join(body))
                self.reply("250 stored")
            elif verb == "QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("250 OK")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def store(self, sender, rcpts, text):
        count = len(os.listdir(self.folder))
        with open(os.path.join(self.folder, "mail-%d.txt" % count), "w") as f:
            f.write("From: %s\nTo: %s\n\n%s" % (sender, " ".join(rcpts), text))


if __name__ == "__main__":
    port, folder = int(sys.argv[1]), sys.argv[2]
    os.makedirs(folder, exist_ok=True)
    server = Server(("127.0.0.1", port), Session)
    server.folder = folder
    server.serve_forever()
