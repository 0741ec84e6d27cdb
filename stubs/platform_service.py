#!/usr/bin/env python3
"""STAND-IN for the provincial platform's web service ReceiveDataServiceService (SOAP 1.1,
document/literal), used where the platform cannot be reached.

It does the platform's part on the FTP server's folders:
  fileInfoUpload(fileName, code)          1 when the package is in the upload folder (and records
                                          it), -1 when it is not;
  getFileInfoByAuditNum(code, auditNum)   the XML of a DataSet listing the reply packages (.zip) of
                                          the reply folder whose audit number is above auditNum;
                                          a package keeps the number it was first given, numbers
                                          follow the order in which the packages arrived;
  packStatusUpdate(fileName, time)        1 for a reply package it has listed (and records the
                                          time), -1 otherwise.
What it records is kept in state.json beside the two folders.

    python3 stubs/platform_service.py --upload DIR --reply DIR [--port 8090]
"""
import argparse
import datetime
import http.server
import json
import os
import threading
import xml.etree.ElementTree as ET

SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
NS = 'http://gzfwpt.receivedata/'
LOCK = threading.Lock()
ARGS = None


def load_state():
    try:
        with open(ARGS.state, encoding='utf-8') as f:
            return json.load(f)
    except FileNotFoundError:
        return {'uploads': [], 'replies': {}, 'confirmed': {}}


def save_state(state):
    with open(ARGS.state, 'w', encoding='utf-8') as f:
        json.dump(state, f, ensure_ascii=False, indent=1)


def now():
    return datetime.datetime.now().strftime('%Y-%m-%d %H:%M:%S')


def file_info_upload(state, fileName, code):
    if not os.path.isfile(os.path.join(ARGS.upload, os.path.basename(fileName))):
        return '-1'
    state['uploads'].append({'fileName': fileName, 'code': code, 'time': now()})
    return '1'


def get_file_info_by_audit_num(state, code, auditNum):
    replies = state['replies']
    arrived = sorted((os.path.getmtime(os.path.join(ARGS.reply, name)), name)
                     for name in os.listdir(ARGS.reply) if name.lower().endswith('.zip') and name not in replies)
    for _, name in arrived:
        replies[name] = max(replies.values(), default=0) + 1
    listed = ET.Element('NewDataSet')
    for name, number in sorted(replies.items(), key=lambda item: item[1]):
        if number > int(auditNum) and os.path.isfile(os.path.join(ARGS.reply, name)):
            table = ET.SubElement(listed, 'Table')
            ET.SubElement(table, 'FILENAME').text = name
            ET.SubElement(table, 'AUDITNUM').text = str(number)
    return ET.tostring(listed, encoding='unicode')


def pack_status_update(state, fileName, time):
    if fileName not in state['replies']:
        return '-1'
    state['confirmed'][fileName] = time
    return '1'


OPERATIONS = {
    'fileInfoUpload': (file_info_upload, ['fileName', 'code']),
    'getFileInfoByAuditNum': (get_file_info_by_audit_num, ['code', 'auditNum']),
    'packStatusUpdate': (pack_status_update, ['fileName', 'time']),
}


def envelope(body):
    root = ET.Element('{%s}Envelope' % SOAP)
    ET.SubElement(root, '{%s}Body' % SOAP).append(body)
    return b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(root, encoding='utf-8', xml_declaration=False)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        try:
            call = ET.fromstring(data).find('{%s}Body' % SOAP)[0]
            operation, names = OPERATIONS[call.tag.split('}')[-1]]
            args = {child.tag.split('}')[-1]: child.text or '' for child in call}
            with LOCK:
                state = load_state()
                result = operation(state, *[args[name] for name in names])
                save_state(state)
        except Exception as e:
            fault = ET.Element('{%s}Fault' % SOAP)
            ET.SubElement(fault, 'faultcode').text = 'soap:Client'
            ET.SubElement(fault, 'faultstring').text = 'Cannot read the request: %r' % e
            return self.reply(500, envelope(fault))
        response = ET.Element('{%s}%sResponse' % (NS, call.tag.split('}')[-1]))
        ET.SubElement(response, '{%s}return' % NS).text = result
        self.reply(200, envelope(response))

    def reply(self, status, body):
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    global ARGS
    parser = argparse.ArgumentParser(description='stand-in for ReceiveDataServiceService')
    parser.add_argument('--upload', required=True, help='the FTP upload folder')
    parser.add_argument('--reply', required=True, help='the FTP reply folder')
    parser.add_argument('--host', default='127.0.0.1')
    parser.add_argument('--port', type=int, default=8090)
    ARGS = parser.parse_args()
    ARGS.state = os.path.join(os.path.dirname(os.path.abspath(ARGS.upload)), 'state.json')
    server = http.server.ThreadingHTTPServer((ARGS.host, ARGS.port), Handler)
    print('platform web-service stand-in on http://%s:%d/ReceiveDataService' % (ARGS.host, ARGS.port), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
