#!/usr/bin/env python3
"""Stand-in for the WebIO module, a networked device, for runs and tests of the temperature monitor.

It is not the module's firmware. It listens only on the loopback address and port given to it
and answers what the program asks of a module:
  GET /index.htm   a page whose HTML comment carries the version markers "W7V=<version> W7ID=<id>-->"
  GET /label.spi?  and  GET /udp.spi?   prints "<page> <query>" on stdout and answers OK
With --ids it also sends reading datagrams "ID=<id>,TEMP=<Celsius>" for those sensor IDs, with
temperatures that change over time, to the program's UDP listener: the first address of this
host's name as Mono looks it up (the address the listener binds) and --udp-port.

  /usr/bin/python3 stubs/webio_stub.py --ip 127.0.0.7 --port 80 --ids 1,2
"""
import argparse
import fcntl
import math
import socket
import socketserver
import struct
import threading
import time
import urllib.parse


def serve_http(args):
    class Handler(socketserver.StreamRequestHandler):
        def handle(self):
            request = self.rfile.readline().decode("latin-1").split()
            while self.rfile.readline().strip():
                pass  # headers
            if len(request) < 2:
                return
            page, _, query = request[1].lstrip("/").partition("?")
            if page == "index.htm":
                status, body = "200 OK", "<html><head><title>WebIO</title></head><body>WebIO<!-- W7V=%s W7ID=%s--></body></html>" % (args.version, args.id)
            elif page in ("label.spi", "udp.spi"):
                print(page, urllib.parse.unquote(query), flush=True)
                status, body = "200 OK", "<html><body>OK</body></html>"
            else:
                status, body = "404 Not Found", "<html><body>not found</body></html>"
            # One write, so that a single read of the reply gets the page.
            self.wfile.write(("HTTP/1.1 %s\r\nContent-Type: text/html\r\nContent-Length: %d\r\nConnection: close\r\n\r\n%s"
                              % (status, len(body), body)).encode("latin-1"))

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer((args.ip, args.port), Handler)
    print("listening on %s:%d" % (args.ip, args.port), flush=True)
    server.serve_forever()


def listener_address():
    """The address the program's listener binds, found as Mono finds it: its lookup of this
    host's own name gives the machine's interface addresses first, loopback left out."""
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    for _, name in socket.if_nameindex():
        try:  # SIOCGIFADDR
            address = socket.inet_ntoa(fcntl.ioctl(sock.fileno(), 0x8915, struct.pack("256s", name.encode()[:15]))[20:24])
        except OSError:
            continue
        if not address.startswith("127."):
            return address
    return socket.gethostbyname(socket.gethostname())


def send_readings(args):
    target = (listener_address(), args.udp_port)
    ids = [int(s) for s in args.ids.split(",") if s.strip()]
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    start = time.time()
    while True:
        t = time.time() - start
        for n, sensor in enumerate(ids):
            celsius = 20.0 + 3.0 * n + 2.0 * math.sin(t / 20.0 + n)
            sock.sendto(("ID=%d,TEMP=%.1f" % (sensor, celsius)).encode("ascii"), target)
        time.sleep(args.interval)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the WebIO module")
    parser.add_argument("--ip", default="127.0.0.7", help="loopback address to listen on")
    parser.add_argument("--port", type=int, default=80)
    parser.add_argument("--version", default="7.01.03")
    parser.add_argument("--id", default="W7-0001")
    parser.add_argument("--ids", default="", help="sensor IDs to send readings for, as 1,2")
    parser.add_argument("--udp-port", type=int, default=4041)
    parser.add_argument("--interval", type=float, default=2.0, help="seconds between readings")
    args = parser.parse_args()
    if not args.ip.startswith("127."):
        parser.error("the stand-in listens on a loopback address only")
    if args.ids:
        threading.Thread(target=send_readings, args=(args,), daemon=True).start()
    serve_http(args)


if __name__ == "__main__":
    main()
