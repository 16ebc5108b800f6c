#!/bin/bash
# Starts the site on this machine: MariaDB (private data folder), the SMTP stand-in, fastcgi-mono-server4 and nginx, all on 127.0.0.1.
# The database is created and loaded from src/Calletor/Database/ (schema, procedures, seed) when its folder is new. Prints the site's URL.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
DB_PORT=${CYTAREN_DB_PORT:-13306}; FCGI_PORT=${CYTAREN_FCGI_PORT:-9123}; WEB_PORT=${CYTAREN_WEB_PORT:-8080}; SMTP_PORT=${CYTAREN_SMTP_PORT:-2525}
mkdir -p "$RUN/logs" /tmp/cytaren-mail
# pdfNews.aspx reads ~/Fonts/KOKILA.TTF and ~/Fonts/ARIAL.TTF, fonts the repo cannot carry: Debian's DejaVu Sans stands in.
mkdir -p "$ROOT/src/CytaRen/Fonts"
for f in KOKILA ARIAL; do [ -e "$ROOT/src/CytaRen/Fonts/$f.TTF" ] || ln -s /usr/share/fonts/truetype/dejavu/DejaVuSans.ttf "$ROOT/src/CytaRen/Fonts/$f.TTF"; done

cat > "$RUN/my.cnf" <<CNF
[mysqld]
datadir=$RUN/db
socket=$RUN/mysqld.sock
pid-file=$RUN/mariadb.pid
bind-address=127.0.0.1
port=$DB_PORT
lower_case_table_names=1
sql_mode=MSSQL
log-error=$RUN/logs/mariadb.log
user=root
CNF
NEW=0
if [ ! -d "$RUN/db" ]; then
  mariadb-install-db --defaults-file="$RUN/my.cnf" --auth-root-authentication-method=socket >"$RUN/logs/install-db.log" 2>&1
  NEW=1
fi
if ! [ -S "$RUN/mysqld.sock" ] || ! kill -0 "$(cat "$RUN/mariadb.pid" 2>/dev/null)" 2>/dev/null; then
  mariadbd --defaults-file="$RUN/my.cnf" >/dev/null 2>&1 &
  for i in $(seq 60); do mariadb --socket="$RUN/mysqld.sock" -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
fi
SQL="mariadb --socket=$RUN/mysqld.sock"
if [ $NEW = 1 ]; then
  $SQL -e "CREATE DATABASE calletor CHARACTER SET utf8mb4; CREATE USER 'cytaren'@'127.0.0.1' IDENTIFIED BY 'cytaren'; GRANT ALL ON calletor.* TO 'cytaren'@'127.0.0.1';"
  for f in schema procedures seed; do
    $SQL calletor < "$ROOT/src/Calletor/Database/$f.sql"
  done
fi

# Mail: the SMTP stand-in writes each message as an .eml file into /tmp/cytaren-mail.
if ! kill -0 "$(cat "$RUN/smtp.pid" 2>/dev/null)" 2>/dev/null; then
  python3 "$ROOT/stubs/SmtpSink/smtp_sink.py" $SMTP_PORT /tmp/cytaren-mail >"$RUN/logs/smtp.log" 2>&1 &
  echo $! > "$RUN/smtp.pid"
fi

if ! kill -0 "$(cat "$RUN/fastcgi.pid" 2>/dev/null)" 2>/dev/null; then
  (cd "$ROOT/src/CytaRen" && exec fastcgi-mono-server4 --applications=/:"$ROOT/src/CytaRen" \
     --socket=tcp:127.0.0.1:$FCGI_PORT >"$RUN/logs/fastcgi.log" 2>&1) &
  echo $! > "$RUN/fastcgi.pid"
fi

cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/logs/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/logs/nginx-access.log;
  client_max_body_size 100m;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  uwsgi_temp_path $RUN/nginx-uwsgi;
  scgi_temp_path $RUN/nginx-scgi;
  fastcgi_read_timeout 600;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $ROOT/src/CytaRen;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
if ! kill -0 "$(cat "$RUN/nginx.pid" 2>/dev/null)" 2>/dev/null; then
  nginx -c "$RUN/nginx.conf" -p "$RUN" 2>>"$RUN/logs/nginx-error.log"
fi
for i in $(seq 240); do c=$(curl -s -o /dev/null -w "%{http_code}" "http://127.0.0.1:$WEB_PORT/"); [ "$c" != 000 ] && [ "$c" != 502 ] && break; sleep 0.5; done
echo "http://127.0.0.1:$WEB_PORT/"
