#!/usr/bin/env python3
"""A stand-in for the remote team-work server (TeamWorkService2), which can't be had here.

It serves only what the client calls, GetVersions and GetRevisions, computed from the data in
teamwork_data.json beside it: SOAP 1.2 at https://localhost/<path>/TeamWorkService2.svc/secure,
and, for a server path under /plain/, SOAP 1.1 at http://localhost/plain/.../TeamWorkService2.svc.
Every call is checked against the data's users with HTTP Basic. start.sh starts it.
"""
import base64
import datetime
import http.server
import json
import os
import ssl
import threading
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
CONTRACTS = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts"
SOAP11 = "http://schemas.xmlsoap.org/soap/envelope/"
SOAP12 = "http://www.w3.org/2003/05/soap-envelope"
ADDRESSING = "http://www.w3.org/2005/08/addressing"
PAGE_SIZE = 50

with open(os.path.join(HERE, "teamwork_data.json"), encoding="utf-8") as data_file:
    DATA = json.load(data_file)


class ServerError(Exception):
    pass


def local_name(tag):
    return tag.rsplit("}", 1)[-1]


def find_version(props):
    kb_name = props.get("ServerKBName", "")
    kb = next((kb for kb in DATA["kbs"] if kb["name"].lower() == kb_name.lower()), None)
    if kb is None:
        raise ServerError('Knowledge base "%s" does not exist on this server' % kb_name)
    if "ServerVersionId" not in props:
        return kb, None
    version = next((v for v in kb["versions"] if str(v["id"]) == props["ServerVersionId"]), None)
    if version is None:
        raise ServerError('Version %s does not exist in knowledge base "%s"' % (props["ServerVersionId"], kb["name"]))
    return kb, version


def get_versions(props):
    kb, _ = find_version(props)
    root = ET.Element("Versions")
    for v in kb["versions"]:
        ET.SubElement(root, "Version", id=str(v["id"]), guid=v["guid"], name=v["name"], type=v["type"],
                      remindsCount=str(v["remindsCount"]), isTrunk=str("parentId" not in v).lower(),
                      parentId=str(v.get("parentId", 0)), isFrozen=str(v.get("isFrozen", False)).lower())
    return root


def matches(revision, query):
    """The query as the client writes it: operation:Commit, after:/before: (UTC), #N, and words."""
    commit_date = datetime.datetime.fromisoformat(revision["commitDate"])
    for word in query.split():
        if word.startswith("operation:"):
            if word[len("operation:"):] != "Commit":
                return False
        elif word.startswith("after:"):
            if commit_date < datetime.datetime.fromisoformat(word[len("after:"):]):
                return False
        elif word.startswith("before:"):
            if commit_date > datetime.datetime.fromisoformat(word[len("before:"):]):
                return False
        elif word.startswith("#") and word[1:].isdigit():
            if revision["id"] != int(word[1:]):
                return False
        elif word.lower() not in revision["comment"].lower():
            return False
    return True


def get_revisions(props):
    _, version = find_version(props)
    if version is None:
        raise ServerError("No version given")
    try:
        found = [r for r in version["revisions"] if matches(r, props.get("ServerRevisionsQuery", ""))]
    except ValueError as error:
        raise ServerError("Invalid query: %s" % error)
    found.sort(key=lambda r: r["commitDate"], reverse=True)
    page = int(props.get("ServerRevisionsPage", "1"))
    root = ET.Element("Revisions")
    for r in found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]:
        node = ET.SubElement(root, "Revision", guid=r["guid"], user=r["user"], commitDate=r["commitDate"],
                             Comment=r["comment"], RevisionId=str(r["id"]))
        actions = ET.SubElement(node, "Actions")
        for a in r["actions"]:
            action = ET.SubElement(actions, "Action", guid=a["guid"], key=a["key"], name=a["name"],
                                   description=a["description"], operation=a["operation"],
                                   userName=r["user"], timestamp=r["commitDate"])
            if "typeDescriptor" in a:
                action.set("typeDescriptor", a["typeDescriptor"])
    return root


OPERATIONS = {"GetVersions": get_versions, "GetRevisions": get_revisions}


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_HEAD(self):
        self.reply(200 if self.serves("/TeamWorkService2.svc/secure", False) else 404, b"", "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", "0")))
        if not self.serves(self.server.endpoint, self.server.plain):
            return self.reply(404, b"", "text/plain")
        if not self.authorized():
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="TeamWorkService2"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        envelope = ET.fromstring(body)
        soap = envelope.tag[1:].split("}")[0]
        header = next((e for e in envelope if local_name(e.tag) == "Header"), [])
        action = self.headers.get("SOAPAction", "").strip('"')
        props = {}
        for element in header:
            if local_name(element.tag) == "Action":
                action = element.text
            elif local_name(element.tag) == "Properties":
                for prop in element:
                    values = {local_name(e.tag): e.text or "" for e in prop}
                    props[values.get("Name")] = values.get("Value", "")
        operation = action.rsplit("/", 1)[-1]
        try:
            if operation not in OPERATIONS:
                raise ServerError("Operation %s is not supported" % operation)
            document = ET.tostring(OPERATIONS[operation](props), encoding="utf-8")
        except ServerError as error:
            return self.fault(soap, action, str(error))
        headers = '<Messages xmlns="%s"/><Properties xmlns="%s"/>' % (CONTRACTS, CONTRACTS)
        if soap == SOAP12:
            headers = '<a:Action s:mustUnderstand="1">%sResponse</a:Action>%s' % (escape(action), headers)
        content = ('<FileTransfer xmlns="http://tempuri.org/"><FileByteStream xmlns="%s">%s</FileByteStream></FileTransfer>'
                   % (CONTRACTS, base64.b64encode(document).decode("ascii")))
        self.reply(200, envelope_text(soap, headers, content), content_type(soap))

    def serves(self, endpoint, plain):
        return self.path.endswith(endpoint) and self.path.startswith("/plain/") == plain

    def authorized(self):
        credentials = self.headers.get("Authorization", "")
        if not credentials.startswith("Basic "):
            return False
        try:
            user, _, password = base64.b64decode(credentials[6:]).decode("utf-8").partition(":")
        except ValueError:
            return False
        return DATA["users"].get(user) == password

    def fault(self, soap, action, message):
        detail = ('<GXServerException xmlns="%s" xmlns:i="http://www.w3.org/2001/XMLSchema-instance">'
                  '<Message>%s</Message><ServerMessages/></GXServerException>' % (CONTRACTS, escape(message)))
        if soap == SOAP12:
            headers = '<a:Action s:mustUnderstand="1">%sGXServerExceptionFault</a:Action>' % escape(action)
            content = ('<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code><s:Reason><s:Text xml:lang="en-US">%s'
                       '</s:Text></s:Reason><s:Detail>%s</s:Detail></s:Fault>' % (escape(message), detail))
        else:
            headers = ""
            content = ('<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang="en-US">%s</faultstring>'
                       '<detail>%s</detail></s:Fault>' % (escape(message), detail))
        self.reply(500, envelope_text(soap, headers, content), content_type(soap))

    def reply(self, status, payload, mime):
        self.send_response(status)
        self.send_header("Content-Type", mime)
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(payload)


def envelope_text(soap, headers, content):
    return ('<s:Envelope xmlns:s="%s" xmlns:a="%s"><s:Header>%s</s:Header><s:Body>%s</s:Body></s:Envelope>'
            % (soap, ADDRESSING, headers, content)).encode("utf-8")


def content_type(soap):
    return ("application/soap+xml" if soap == SOAP12 else "text/xml") + "; charset=utf-8"


def main():
    plain = http.server.ThreadingHTTPServer(("localhost", 80), Handler)
    plain.endpoint, plain.plain = "/TeamWorkService2.svc", True
    secure = http.server.ThreadingHTTPServer(("localhost", 443), Handler)
    secure.endpoint, secure.plain = "/TeamWorkService2.svc/secure", False
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(HERE, "localhost.crt"), os.path.join(HERE, "localhost.key"))
    secure.socket = context.wrap_socket(secure.socket, server_side=True)
    threading.Thread(target=plain.serve_forever, daemon=True).start()
    secure.serve_forever()


if __name__ == "__main__":
    main()
