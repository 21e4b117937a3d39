#!/usr/bin/env python3
# Stand-in for the mail server that the report engine's e-mail export (stubs/FastReport) sends to: a small SMTP
# listener for tries, not a real server. Listens on 127.0.0.1 only and saves each received message as a .eml file.
# Usage: smtp-listener.py [port=2525] [folder=./mail]
import base64, os, socket, sys, threading, time

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 2525
FOLDER = sys.argv[2] if len(sys.argv) > 2 else "mail"


def session(conn):
    f = conn.makefile("rb")
    send = lambda s: conn.sendall((s + "\r\n").encode())
    sender, rcpts = None, []
    send("220 localhost SMTP stand-in ready")
    while True:
        line = f.readline()
        if not line:
            break
        cmd = line.decode("latin-1").rstrip("\r\n")
        verb = cmd.split(" ", 1)[0].upper()
        if verb == "EHLO":
            send("250-localhost\r\n250-AUTH LOGIN PLAIN\r\n250-8BITMIME\r\n250 SIZE 52428800")
        elif verb == "HELO":
            send("250 localhost")
        elif verb == "AUTH":
            parts = cmd.split()
            mech = parts[1].upper() if len(parts) > 1 else ""
            if mech == "PLAIN" and len(parts) < 3:
                send("334 ")
                f.readline()
            elif mech == "LOGIN":
                if len(parts) < 3:
                    send("334 " + base64.b64encode(b"Username:").decode())
                    f.readline()
                send("334 " + base64.b64encode(b"Password:").decode())
                f.readline()
            send("235 2.7.0 Authentication accepted")
        elif verb == "MAIL":
            sender, rcpts = cmd[10:].strip(), []
            send("250 OK")
        elif verb == "RCPT":
            rcpts.append(cmd[8:].strip())
            send("250 OK")
        elif verb == "DATA":
            send("354 End data with <CR><LF>.<CR><LF>")
            body = []
            while True:
                data = f.readline()
                if not data or data.rstrip(b"\r\n") == b".":
                    break
                body.append(data[1:] if data.startswith(b"..") else data)
            os.makedirs(FOLDER, exist_ok=True)
            name = os.path.join(FOLDER, time.strftime("%Y%m%d-%H%M%S-") + "%06d.eml" % (time.time_ns() // 1000 % 1000000))
            with open(name, "wb") as out:
                out.write(b"".join(body))
            print("saved %s from %s to %s" % (name, sender, ", ".join(rcpts)), flush=True)
            send("250 OK message saved")
        elif verb == "RSET":
            sender, rcpts = None, []
            send("250 OK")
        elif verb == "NOOP":
            send("250 OK")
        elif verb == "QUIT":
            send("221 Bye")
            break
        else:
            send("502 Command not implemented")
    conn.close()


def main():
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", PORT))
    server.listen(5)
    print("SMTP stand-in listening on 127.0.0.1:%d, saving to %s" % (PORT, os.path.abspath(FOLDER)), flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=session, args=(conn,), daemon=True).start()


if __name__ == "__main__":
    main()
