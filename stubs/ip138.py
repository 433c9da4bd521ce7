# ip138 手机归属地查询的替身：按号码前7位查表，以 gb2312 回答。
import re
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs

SEGMENTS = {'1380013': '北京 移动', '1300200': '广州 联通'}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        mobile = parse_qs(urlsplit(self.path).query).get('mobile', [''])[0]
        place = SEGMENTS.get(mobile[:7], '未知') if re.fullmatch('1[0-9]{10}', mobile) else '号码有误'
        self.send_response(200)
        self.end_headers()
        self.wfile.write(f'<td>{mobile}</td><td>{place}</td>'.encode('gb2312'))


HTTPServer(('127.0.0.1', 8081), Handler).serve_forever()
