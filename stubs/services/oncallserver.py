#!/usr/bin/env python3
"""Stand-in for the local OnCall server.

serve: answers the client's caller-data request (a MessageObject framed by <EOF>) with the
IncomingCallData it was sent, filled with customer, vehicles, invoices and portal URL from
oncallserver.json by the caller's number; unknown numbers stay unknown.
push: sends one message to a client listener and prints its answer.

usage: oncallserver.py serve [--host 127.0.0.1] [--port 4740]
       oncallserver.py push HOST:PORT incoming NUMBER [LINE]
       oncallserver.py push HOST:PORT callupdated NUMBER connected|disconnected|missed [LINE]
       oncallserver.py push HOST:PORT info|warning|question TEXT
"""
import json, os, socket, socketserver, sys, uuid

HERE = os.path.dirname(os.path.abspath(__file__))
ENCODING = "iso-8859-1"
EOF_MARK = "<EOF>"
# MessageTypes
INCOMINGCALL, CALLUPDATED, CALLERDATA_REQUEST, CALLERDATA_RESPONSE = 1000, 1002, 1020, 1021
MESSAGES = {"info": 3001, "warning": 3002, "question": 3003}
# CallStatusTypeEnum
STATUS = {"ringing": 110, "connected": 120, "disconnected": 130, "missed": 190}


def read_message(sock):
    text = ""
    while EOF_MARK not in text:
        chunk = sock.recv(4096)
        if not chunk:
            break
        text += chunk.decode(ENCODING)
    return json.loads(text.split(EOF_MARK)[0]) if EOF_MARK in text else None


def send_message(sock, message_type, data):
    message = {"ID": str(uuid.uuid4()), "MessageType": message_type, "Data": data}
    sock.sendall((json.dumps(message) + EOF_MARK).encode(ENCODING))


def caller_data(call):
    with open(os.path.join(HERE, "oncallserver.json"), encoding="utf-8") as f:
        known = json.load(f)
    number = call.get("CallFrom") or {}
    entry = known.get(number.get("Harmonized") or "") or known.get(number.get("Value") or "")
    if entry:
        call.update({"CustomerData": entry["Customer"],
                     "VehicleList": {"VehicleList": entry.get("Vehicles", [])},
                     "InvoiceList": {"InvoiceList": entry.get("Invoices", [])},
                     "PortalUrl": entry.get("PortalUrl")})
    return call


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        message = read_message(self.request)
        if message and message["MessageType"] == CALLERDATA_REQUEST:
            send_message(self.request, CALLERDATA_RESPONSE, json.dumps(caller_data(json.loads(message["Data"]))))


def number(value):
    return {"Value": value, "ValueMasked": value, "Harmonized": value, "HarmonizedMasked": value, "IsInternalCall": len(value) <= 4}


def push(target, kind, args):
    host, port = target.rsplit(":", 1)
    if kind == "incoming":
        message_type = INCOMINGCALL
        data = json.dumps({"CallID": str(uuid.uuid4()), "CallStatus": STATUS["ringing"], "CallDirection": 1, "MessageID": str(uuid.uuid4()),
                           "LineName": args[1] if len(args) > 1 else "", "CallFrom": number(args[0]), "CallTo": number("")})
        data = json.dumps(caller_data(json.loads(data)))
    elif kind == "callupdated":
        message_type = CALLUPDATED
        data = json.dumps({"ID": str(uuid.uuid4()), "CallID": "", "EventType": STATUS[args[1]], "CallDirection": 1,
                           "CallFrom": {"Type": 100, "Address": args[0], "Number": args[0]},
                           "CallTo": None, "LineName": args[2] if len(args) > 2 else ""})
    else:
        message_type = MESSAGES[kind]
        data = args[0]
    with socket.create_connection((host, int(port)), timeout=10) as sock:
        send_message(sock, message_type, data)
        if message_type in (INCOMINGCALL, CALLUPDATED):
            print(json.dumps(read_message(sock)))


if __name__ == "__main__":
    if len(sys.argv) >= 4 and sys.argv[1] == "push":
        push(sys.argv[2], sys.argv[3], sys.argv[4:])
    else:
        host = sys.argv[sys.argv.index("--host") + 1] if "--host" in sys.argv else "127.0.0.1"
        port = int(sys.argv[sys.argv.index("--port") + 1]) if "--port" in sys.argv else 4740
        socketserver.ThreadingTCPServer.allow_reuse_address = True
        socketserver.ThreadingTCPServer((host, port), Handler).serve_forever()
