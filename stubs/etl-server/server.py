#!/usr/bin/env python3
# Stand-in for the GS ETLRunner server: the SOAP endpoint (RPC/encoded, SOAP 1.1) that the client proxy
# EtlTaskScheduler._Base.GxControllerService calls, written from that proxy and its callers. It serves the
# files of one folder, keeps the rta_* repository in SQLite (schema.sql) and the server properties in a file,
# both inside that folder. What would command other machines gets plain answers.
#   python3 server.py --host 127.0.0.1 --port 8080 --root /some/folder     (--port 0: any free port)
import argparse, base64, datetime, decimal, os, socket, sqlite3
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape, quoteattr

SOAP_ENV = 'http://schemas.xmlsoap.org/soap/envelope/'
XSI = '{http://www.w3.org/2001/XMLSchema-instance}'
RESPONSE_NS = 'http://localhost/EtlRunner/services/IxController'  # the proxy's response namespace, not an address
DATE_FORMAT = '%Y-%m-%d %H:%M:%S.%f'  # the client's yyyy-MM-dd HH:mm:ss.fff, cut to milliseconds
EPOCH = datetime.datetime(1970, 1, 1)
# max() loses the declared type, so the task query's LAST_RUN_TIME is named here as a date.
DATE_ALIASES = {'LAST_RUN_TIME'}
ROOT = None


# --- dates: TIMESTAMP columns hold julian days, as the viewer's TIME_END - TIME_START wants days ---

def to_julian(dt):
    return (dt - EPOCH).total_seconds() / 86400 + 2440587.5


def from_julian(days):
    return EPOCH + datetime.timedelta(milliseconds=round((float(days) - 2440587.5) * 86400000))


def format_date(dt):
    return dt.strftime(DATE_FORMAT)[:-3]


sqlite3.register_converter('TIMESTAMP', from_julian)


# --- the SQL text arrives encrypted with CxUtils.EncryptWithEmbeddedPassword ---

def from_hex(s):
    return ''.join(chr(int(s[i:i + 4], 16)) for i in range(0, len(s), 4))


def decrypt(s):
    length = int(from_hex(s[-16:]))
    password = from_hex(s[-32 - length:-32])
    data = from_hex(s[:-32 - length])
    key = [ord(c) + i % 17 for i, c in enumerate(password)]
    text = ''.join(chr(ord(c) ^ key[i % len(key)]) for i, c in enumerate(data))
    return text.encode('utf-16-le', 'surrogatepass').decode('utf-16-le')


# --- repository ---

def connect():
    path = os.path.join(ROOT, 'repository.db')
    new = not os.path.exists(path)
    con = sqlite3.connect(path, detect_types=sqlite3.PARSE_DECLTYPES)
    con.create_function('getdate', 0, lambda: to_julian(datetime.datetime.now()))  # the MS SQL queries' clock
    if new:
        with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'schema.sql')) as f:
            con.executescript(f.read())
    return con


def decode_values(xml):
    """Parameters as CxXmlUtils.EncodeObjectValues writes them: <values><value type="T">text</value>...</values>."""
    result = []
    for value in ET.fromstring(xml or '<values/>'):
        kind, text = value.get('type'), value.text or ''
        result.append(
            None if kind == 'Null' else
            int(text) if kind in ('Int32', 'Int64') else
            float(text) if kind == 'Double' or kind == 'Decimal' and '.' in text else
            int(text) if kind == 'Decimal' else
            int(text == 'true') if kind == 'Boolean' else
            to_julian(datetime.datetime.strptime(text, '%Y-%m-%dT%H:%M:%S')) if kind == 'DateTime' else
            text)
    return result


def encode_value(v):
    if isinstance(v, datetime.datetime):
        return format_date(v)
    if isinstance(v, float):
        return format(decimal.Decimal(repr(v)), 'f')  # all the digits of the float, no exponent
    return escape(str(v)).replace('\n', '\u9998').replace('\r', '\u9999')  # CxUtils.DecodeCrLf


def result_set(cursor):
    """A result set in the form CxUtils.FillDataTable reads: METADATA with typed columns, ROWDATA of ROWs."""
    names = [d[0].upper() for d in cursor.description]
    # A duration (F_DUR__ column: TIME_END - TIME_START) is rounded to the millisecond the times were stored with.
    rows = [[from_julian(v) if n in DATE_ALIASES and isinstance(v, float) else
             round(v * 86400000) / 86400000 if n.startswith('F_DUR__') and isinstance(v, float) else v
             for n, v in zip(names, r)]
            for r in cursor.fetchall()]
    types = []
    for i in range(len(names)):
        v = next((r[i] for r in rows if r[i] is not None), None)
        types.append('TIMESTAMP' if isinstance(v, datetime.datetime) else 'INTEGER' if isinstance(v, int)
                     else 'NUMBER' if isinstance(v, float) else 'VARCHAR')
    out = ['<RESULTSET><METADATA>']
    out += ['<%s type="%s"/>' % (n, t) for n, t in zip(names, types)]
    out.append('</METADATA><ROWDATA>')
    for r in rows:
        out.append('<ROW>' + ''.join('<%s>%s</%s>' % (n, '' if v is None else encode_value(v), n)
                                     for n, v in zip(names, r)) + '</ROW>')
    out.append('</ROWDATA></RESULTSET>')
    return ''.join(out)


def execute_query(sqlX, paramDefinition, connectionDefinition=None):
    with connect() as con:
        return result_set(con.execute(decrypt(sqlX), decode_values(paramDefinition)))


def execute_non_query(sqlX, paramDefinition):
    with connect() as con:
        con.execute(decrypt(sqlX), decode_values(paramDefinition))


def execute_batch(sqlXs, paramDefinitions):
    with connect() as con:
        for sqlX, params in zip(sqlXs, paramDefinitions):
            con.execute(decrypt(sqlX), decode_values(params))


def new_ids(con, count):
    con.execute('update rta_sequence set next_id = next_id + ?', (count,))
    last = con.execute('select next_id from rta_sequence').fetchone()[0]
    return list(range(last - count, last))


def get_new_ids(count):
    with connect() as con:
        return new_ids(con, count)


def start_task_now(taskName):
    with connect() as con:
        con.execute('insert into rta_task_log (task_log_id, task_name, time_start) values (?, ?, ?)',
                    (new_ids(con, 1)[0], taskName, to_julian(datetime.datetime.now())))


def stop_task(taskLogId, softly):
    with connect() as con:
        con.execute('update rta_task_log set time_end = ?, error_message = ? where task_log_id = ?',
                    (to_julian(datetime.datetime.now()), 'Stopped softly' if softly else 'Stopped', taskLogId))


# --- server properties: <xml><Repository>...</Repository><Notification>...</Notification></xml> in a file ---

def properties_path():
    return os.path.join(ROOT, 'server-properties.xml')


def get_server_properties():
    if not os.path.exists(properties_path()):
        return '<xml><Repository><TablePrefix></TablePrefix></Repository><Notification></Notification></xml>'
    with open(properties_path(), encoding='utf-8') as f:
        return f.read()


def validate_server_properties(xml):
    ET.fromstring(xml)


def set_server_properties(xml):
    # sent encrypted (CxAbstractDefinition.WriteEncrypted)
    if not xml.lstrip().startswith('<'):
        xml = decrypt(xml)
    validate_server_properties(xml)
    with open(properties_path(), 'w', encoding='utf-8') as f:
        f.write(xml)


# --- files of the served folder ---

def resolve(*parts):
    path = os.path.normpath(os.path.join(ROOT, *[p.replace('\\', '/') for p in parts]))
    if path != ROOT and not path.startswith(ROOT + os.sep):
        raise ValueError('%s is outside the served folder' % '/'.join(parts))
    return path


def folder_xml(path):
    """CxFileSystemDefinition2's format: <folder name path> holding <file> (Name and Path both the full path)
    and sub <folder>s."""
    out = ['<folder name="%s" path="%s">' % (escape(os.path.basename(path), {'"': '&quot;'}),
                                             escape(path, {'"': '&quot;'}))]
    names = sorted(os.listdir(path))
    for name in names:
        full = os.path.join(path, name)
        if os.path.isfile(full):
            date = format_date(datetime.datetime.fromtimestamp(os.path.getmtime(full)))
            out.append('<file><Name>%s</Name><Path>%s</Path><Size>%d</Size><Date>%s</Date></file>'
                       % (escape(full), escape(full), os.path.getsize(full), date))
    out += [folder_xml(os.path.join(path, n)) for n in names if os.path.isdir(os.path.join(path, n))]
    out.append('</folder>')
    return ''.join(out)


def get_file_system():
    return '<xml>' + folder_xml(ROOT) + '</xml>'


def write_file(folderName, fileName, dateTime, contents, mode):
    path = resolve(folderName, fileName)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, mode) as f:
        f.write(contents or b'')
    if dateTime:
        t = datetime.datetime.strptime(dateTime, DATE_FORMAT).timestamp()
        os.utime(path, (t, t))


def read_file(folderName, fileName, offset=0, count=-1):
    with open(resolve(folderName, fileName), 'rb') as f:
        f.seek(offset)
        return f.read(count)


def delete_file(folderName, fileName):
    path = resolve(folderName, fileName)
    if not os.path.isfile(path):
        return False
    os.remove(path)
    return True


def generate_cmd_shell_file(directoryName, etlFileName, parameters):
    path = resolve(directoryName, etlFileName + '.sh')
    with open(path, 'w', encoding='utf-8') as f:
        f.write('#!/bin/sh\n# ETL file: %s\n# parameters: %s\n' % (etlFileName, ' '.join((parameters or '').split())))
    return './' + os.path.relpath(path, ROOT).replace(os.sep, '/')


def run_etl_cmd_file(etlCmdFileName):
    if not os.path.isfile(resolve(etlCmdFileName)):
        raise FileNotFoundError('%s not found' % etlCmdFileName)
    return 'ETL started by %s' % etlCmdFileName


# --- plain answers for what would reach other machines ---

def ping_host(host, port):
    if host.lower() not in ('localhost', '127.0.0.1', socket.gethostname().lower()):
        raise ConnectionError('host %s is not reachable from the stand-in server' % host)


def validate(xml):
    # <xml><Connection|Sql|Script|...>...</...></xml>: reported as valid
    return '<xml><%s code="success"/></xml>' % ET.fromstring(xml)[0].tag


def msolap_database_list(serverName):
    """The MS OLAP databases of a server: those the msolap_object table holds objects of."""
    with connect() as con:
        return [name for name, in con.execute('select distinct database_name from msolap_object where server_name = ? '
                                              'order by 1', (serverName,)).fetchall()]


def describe_msolap_database(serverName, databaseName, objectType):
    """The objects of one type in an MS OLAP database, from the msolap_object table; a cube lists its partitions."""
    where = 'server_name = ? and database_name = ? and object_type = ?'
    with connect() as con:
        objects = []
        for name, sub_class_type in con.execute('select name, sub_class_type from msolap_object where ' + where,
                                                (serverName, databaseName, objectType)).fetchall():
            partitions = con.execute('select name from msolap_object where %s and cube_name = ?' % where,
                                     (serverName, databaseName, 'Partition', name)).fetchall()
            children = ('<Partitions>%s</Partitions>' % ''.join('<Partition name=%s/>' % quoteattr(p) for p, in partitions)
                        if objectType == 'Cube' else '')
            objects.append('<%s name=%s subClassType=%s>%s</%s>' % (objectType, quoteattr(name), quoteattr(sub_class_type or ''),
                                                                   children, objectType))
    return '<xml><%ss>%s</%ss></xml>' % (objectType, ''.join(objects), objectType)


# operation: (function, return type or None for void)
OPERATIONS = {
    'ping': (lambda: 0, 'int'),
    'getFileSystem': (get_file_system, 'string'),
    'uploadFile': (lambda folderName, fileName, dateTime, contents: write_file(folderName, fileName, dateTime, contents, 'wb'), None),
    'uploadFileTail': (lambda folderName, fileName, dateTime, contents: write_file(folderName, fileName, dateTime, contents, 'ab'), None),
    'downloadFile': (read_file, 'base64Binary'),
    'downloadFilePart': (read_file, 'base64Binary'),
    'deleteFile': (delete_file, 'boolean'),
    'isFileExists': (lambda fileName: os.path.isfile(resolve(fileName)), 'boolean'),
    'isDirectoryExists': (lambda directoryName: os.path.isdir(resolve(directoryName)), 'boolean'),
    'executeQuery': (execute_query, 'string'),
    'executeQueryOn': (execute_query, 'string'),
    'executeNonQuery': (execute_non_query, None),
    'executeBatch': (execute_batch, None),
    'getNewIds': (get_new_ids, 'int[]'),
    'getServerProperties': (get_server_properties, 'string'),
    'setServerProperties': (set_server_properties, None),
    'validateServerProperties': (validate_server_properties, None),
    'validate': (validate, 'string'),
    'pingHost': (ping_host, None),
    'getMsOlapDatabaseList': (msolap_database_list, 'string[]'),
    'describeMsOlapDatabase': (describe_msolap_database, 'string'),
    'startTaskNow': (start_task_now, None),
    'stopTask': (stop_task, None),
    'generateCmdShellFile': (generate_cmd_shell_file, 'string'),
    'runEtlCmdFile': (run_etl_cmd_file, 'string'),
}


# --- SOAP 1.1, RPC/encoded ---

def read_argument(element, body):
    """An argument element, or the multi-ref it points at with href; typed by its xsi:type."""
    if element.get('href'):
        element = next(e for e in body if e.get('id') == element.get('href')[1:])
    if element.get(XSI + 'nil') == 'true':
        return None
    if element.get('{http://schemas.xmlsoap.org/soap/encoding/}arrayType'):
        return [read_argument(item, body) for item in element]
    kind = (element.get(XSI + 'type') or 'xsd:string').split(':')[-1]
    text = element.text or ''
    return (base64.b64decode(text) if kind == 'base64Binary' else int(text) if kind == 'int'
            else text == 'true' if kind == 'boolean' else text)


def write_value(name, value, kind):
    if value is None:
        return '<%s xsi:nil="true"/>' % name
    if kind.endswith('[]'):
        item = kind[:-2]
        return '<%s xsi:type="soapenc:Array" soapenc:arrayType="xsd:%s[%d]">%s</%s>' % (
            name, item, len(value), ''.join(write_value('item', v, item) for v in value), name)
    text = (base64.b64encode(value).decode() if kind == 'base64Binary' else str(value).lower() if kind == 'boolean'
            else escape(str(value)))
    return '<%s xsi:type="xsd:%s">%s</%s>' % (name, kind, text, name)


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv="%s" '
            'xmlns:soapenc="http://schemas.xmlsoap.org/soap/encoding/" xmlns:xsd="http://www.w3.org/2001/XMLSchema" '
            'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"><soapenv:Body '
            'soapenv:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">%s</soapenv:Body></soapenv:Envelope>'
            % (SOAP_ENV, body))


class CxHandler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'  # answers the client's "Expect: 100-continue" at once

    def do_POST(self):
        request = self.rfile.read(int(self.headers['Content-Length']))
        try:
            body = ET.fromstring(request).find('{%s}Body' % SOAP_ENV)
            call = body[0]
            operation = call.tag.split('}')[-1]
            if operation not in OPERATIONS:
                raise NotImplementedError('operation %s is not offered' % operation)
            function, kind = OPERATIONS[operation]
            result = function(*[read_argument(a, body) for a in call])
            answer = '<ns1:%sResponse xmlns:ns1="%s">%s</ns1:%sResponse>' % (
                operation, RESPONSE_NS, write_value(operation + 'Return', result, kind) if kind else '', operation)
            status = 200
        except Exception as e:
            answer = ('<soapenv:Fault><faultcode>soapenv:Server</faultcode><faultstring>%s</faultstring><detail/></soapenv:Fault>'
                      % escape('%s: %s' % (type(e).__name__, e)))
            status = 500
        data = envelope(answer).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    global ROOT
    parser = argparse.ArgumentParser(description='Stand-in for the GS ETLRunner SOAP server.')
    parser.add_argument('--host', required=True)
    parser.add_argument('--port', type=int, required=True)
    parser.add_argument('--root', required=True, help='served folder; holds repository.db and server-properties.xml')
    args = parser.parse_args()
    ROOT = os.path.realpath(args.root)
    os.makedirs(ROOT, exist_ok=True)
    connect().close()
    server = ThreadingHTTPServer((args.host, args.port), CxHandler)
    print('listening on http://%s:%d/EtlRunner/services/IxController' % (args.host, server.server_address[1]), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
