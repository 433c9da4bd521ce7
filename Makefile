all: src/bin/AjaxFinder.dll src/bin/SqlServerStandIn.dll src/App_Data/AjaxFinder.db

src/bin/AjaxFinder.dll: src/*.cs
	mkdir -p src/bin
	mcs -t:library -out:$@ -r:System.Web -r:System.Data -r:System.Configuration $^

src/bin/SqlServerStandIn.dll: stubs/*.cs
	mcs -t:library -out:$@ -r:System.Data -r:Mono.Data.Sqlite $^

src/App_Data/AjaxFinder.db: src/App_Data/AjaxPolling.sql
	rm -f $@
	sqlite3 $@ < $^

install:
	apt-get update && apt-get install -y mono-mcs mono-fastcgi-server4 libmono-sqlite4.0-cil libmono-i18n-cjk4.0-cil sqlite3 nginx

test:
	bash tests/run

run: all
	python3 stubs/ip138.py & \
	http_proxy=http://127.0.0.1:8081 fastcgi-mono-server4 /applications=/:$(CURDIR)/src /socket=tcp:127.0.0.1:9000 & \
	nginx -p $(CURDIR)/ -c nginx.conf -e stderr -g 'daemon off;'
