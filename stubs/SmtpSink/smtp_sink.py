#!/usr/bin/env python3
"""Stand-in for the mail server: a minimal SMTP server on 127.0.0.1 that writes every message it receives
as an .eml file into a folder (Mono's SmtpClient ignores web.config's pickup-folder delivery, so mail
must go over SMTP). Usage: smtp_sink.py PORT FOLDER"""
import asyncio, os, sys, time

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]


async def session(reader, writer):
    def say(line):
        writer.write((line + "\r\n").encode())
    say("220 localhost SMTP sink")
    sender, rcpts = None, []
    while True:
        line = await reader.readline()
        if not line:
            break
        cmd = line.decode("latin-1").strip()
        verb = cmd[:4].upper()
        if verb in ("HELO", "EHLO"):
            say("250 localhost")
        elif verb == "MAIL":
            sender, rcpts = cmd[10:].strip(), []
            say("250 OK")
        elif verb == "RCPT":
            rcpts.append(cmd[8:].strip())
            say("250 OK")
        elif verb == "DATA":
            say("354 End data with <CR><LF>.<CR><LF>")
            await writer.drain()
            lines = []
            while True:
                l = await reader.readline()
                if not l or l in (b".\r\n", b".\n"):
                    break
                lines.append(l[1:] if l.startswith(b"..") else l)
            name = os.path.join(FOLDER, "%.6f.eml" % time.time())
            with open(name, "wb") as f:
                f.write(("X-Sender: %s\r\nX-Receiver: %s\r\n" % (sender, ", ".join(rcpts))).encode())
                f.writelines(lines)
            say("250 OK")
        elif verb == "QUIT":
            say("221 Bye")
            await writer.drain()
            break
        else:  # RSET, NOOP and anything else
            say("250 OK")
        await writer.drain()
    writer.close()


async def main():
    os.makedirs(FOLDER, exist_ok=True)
    server = await asyncio.start_server(session, "127.0.0.1", PORT)
    async with server:
        await server.serve_forever()

asyncio.run(main())
