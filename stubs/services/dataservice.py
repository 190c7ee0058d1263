#!/usr/bin/env python3
"""Stand-in for the vendor's data service (OnCall proxy and SMS service): answers what
JsonServiceClient posts to /json/reply/DataServiceMessage.

It stands for a licence server, so it refuses every licence: the licence check answers the
wrong-licence state, every request that carries the licence (OnCallID, PID) is answered as
unlicensed, orders stay unpaid. Error reports and tracking data are appended to a file, the
check-up test is answered, products come from products.json, customer registrations are kept in
a file so an e-mail registered before gives "mail exists".

usage: dataservice.py [--port 8090] [--state DIR]
"""
import argparse, json, os, threading, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))

# DataServiceMessageTypes
LICENSECHECK, CUSTOMERDATA, CLIENTERROR, TRACKINGDATA = 1000, 1010, 1020, 1030
BALANCE, VALIDATENUMBER, SENDMESSAGE = 2000, 2010, 2020
REGISTERCUSTOMER, WELCOMEMAIL = 3000, 3010
PRODUCTS, CREATEORDER = 4000, 4010
CHECKUP = 9000

WRONG_LICENSE = 40                  # LicenseCheckStates.WrongLicense
ACCESS_DENIED, SUCCESS = 30, 10     # RequestResultStatus
LICENSE_UNVERIFIED = 40             # MessageServiceStatusEnum.ServiceLicenseUnverified
CREDENTIALS_NOT_CONFIRMED = 41      # MessageServiceStatusEnum.CredentialsNotConfirmed
SUCCESS_NEW, FAIL_MAIL_EXIST, REQUEST_FAILED = 10, 20, 90   # RegisterCustomerReturnState
EMAIL = 1                           # RegistrationCommunicationTypeEnum.EMail

lock = threading.Lock()


def state_file(name):
    return os.path.join(args.state, name)


def append(name, record):
    with lock, open(state_file(name), "a", encoding="utf-8") as f:
        f.write(json.dumps(record, ensure_ascii=False) + "\n")


def registrations():
    path = state_file("registrations.jsonl")
    if not os.path.exists(path):
        return []
    with open(path, encoding="utf-8") as f:
        return [json.loads(line) for line in f if line.strip()]


def register(request):
    contact = request.get("Contact") or {}
    mails = [c.get("Address") for c in request.get("Communications") or [] if c and c.get("CommunicationType") == EMAIL]
    addresses = [a for a in request.get("Addresses") or [] if a]
    required = [contact.get("FirstName"), contact.get("LastName"), mails[0] if mails else None]
    required += [a.get(k) for a in addresses[:1] for k in ("Street", "HouseNo", "ZipCode", "City")]
    if not addresses or not all(required) or "@" not in mails[0]:
        return {"ReturnState": REQUEST_FAILED, "ConfirmMailResult": False}
    mail = mails[0].strip().lower()
    with lock:
        known = registrations()
        if any(r["EMail"] == mail for r in known):
            return {"ReturnState": FAIL_MAIL_EXIST, "ConfirmMailResult": False}
        customer_id = "OT%05d" % (len(known) + 1)
        with open(state_file("registrations.jsonl"), "a", encoding="utf-8") as f:
            f.write(json.dumps({"EMail": mail, "CustomerID": customer_id, "Request": request}) + "\n")
    return {"ReturnState": SUCCESS_NEW, "ConfirmMailResult": True, "CustomerID": customer_id, "LicenseCode": None}


def products(request):
    with open(os.path.join(HERE, "products.json"), encoding="utf-8") as f:
        items = json.load(f)
    types = request.get("ProductTypes") or []
    return {"ProductList": [p for p in items if p["ProductGroup"] == request.get("ProductGroup") and p["ProductType"] in types]}


def answer(message_type, data):
    if message_type == LICENSECHECK:
        return {"CheckState": WRONG_LICENSE}
    if message_type == CUSTOMERDATA:
        return {"Status": ACCESS_DENIED}
    if message_type == CLIENTERROR:
        append("errorreports.jsonl", data)
        return {"Status": SUCCESS}
    if message_type == TRACKINGDATA:
        append("trackingdata.jsonl", data)
        return {}
    if message_type in (BALANCE, VALIDATENUMBER, SENDMESSAGE):
        return {"ReturnState": LICENSE_UNVERIFIED}
    if message_type == REGISTERCUSTOMER:
        return register(data)
    if message_type == WELCOMEMAIL:
        mail = (data.get("EMail") or "").strip().lower()
        return {"Send": any(r["EMail"] == mail for r in registrations())}
    if message_type == PRODUCTS:
        return products(data)
    if message_type == CREATEORDER:
        return {"ReturnState": CREDENTIALS_NOT_CONFIRMED, "InvoiceLink": None, "PaymentLink": None}
    if message_type == CHECKUP:
        return {}
    return None


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            message = json.loads(body)
            data = json.loads(message.get("Data") or "null") or {}
            result = answer(message["MessageType"], data)
        except (ValueError, KeyError, TypeError) as e:
            return self.reply(400, {"ResponseStatus": {"ErrorCode": "BadRequest", "Message": str(e)}})
        if result is None:
            return self.reply(400, {"ResponseStatus": {"ErrorCode": "UnknownMessageType", "Message": str(message["MessageType"])}})
        self.reply(200, {"MessageType": message["MessageType"] + 1, "Version": message.get("Version"), "Data": json.dumps(result)})

    def reply(self, code, payload):
        text = json.dumps(payload).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(text)))
        self.end_headers()
        self.wfile.write(text)

    def log_message(self, *a):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8090)
    parser.add_argument("--state", default=os.path.join(HERE, "state"))
    args = parser.parse_args()
    os.makedirs(args.state, exist_ok=True)
    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
