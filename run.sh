#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080) with nginx and
# fastcgi-mono-server4 until stopped. SITE names another copy of Web/ to serve instead.
set -e
root=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
SITE=$(cd "${SITE:-$root/Web}" && pwd)
dotnet build "$root/Web.csproj" -nologo -v q --disable-build-servers
[ "$SITE" = "$root/Web" ] || { mkdir -p "$SITE/bin"; cp -r "$root/Web/bin/." "$SITE/bin/"; }
mkdir -p "$SITE/Upload"
[ -f "$SITE/App_Data/db.mdb" ] || sqlite3 "$SITE/App_Data/db.mdb" < "$SITE/App_Data/db.sql"
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
cat > "$run/nginx.conf" <<EOF
$([ "$(id -u)" = 0 ] && echo "user root;")
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  scgi_temp_path $run/scgi;
  uwsgi_temp_path $run/uwsgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    charset utf-8;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_index Default.aspx;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$run/fcgi.sock;
    }
  }
}
EOF
fastcgi-mono-server4 --applications=/:"$SITE" --socket=unix:"$run/fcgi.sock" &
nginx -c "$run/nginx.conf" -p "$run" &
echo "Serving $SITE at http://127.0.0.1:$PORT/"
wait
