#!/usr/bin/env bash
# 构建并启动网站：Debian 的 mono-fastcgi-server4 运行 src/，nginx-light 在前面转发每个请求。
# 地址 http://127.0.0.1:${PORT:-8080}/（/ 打开 default.aspx），Ctrl+C 停止。
# 变量：PORT（网站端口），FCGI_PORT（FastCGI 端口，默认 PORT+1000），RUN_DIR（nginx 的临时与日志目录）。
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
RUN_DIR=${RUN_DIR:-$(mktemp -d)}
mkdir -p "$RUN_DIR"

dotnet build src/Web.csproj -nologo -v q
DB="src/App_Data/Data/#@#fenvebex#@.mdb"
[ -f "$DB" ] || sqlite3 "$DB" < src/App_Data/Data/schema.sql

cat > "$RUN_DIR/nginx.conf" <<CONF
worker_processes 1;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN_DIR/nginx-access.log;
  client_body_temp_path $RUN_DIR/body;
  fastcgi_temp_path $RUN_DIR/fastcgi;
  proxy_temp_path $RUN_DIR/proxy;
  uwsgi_temp_path $RUN_DIR/uwsgi;
  scgi_temp_path $RUN_DIR/scgi;
  client_max_body_size 20m;
  client_body_buffer_size 20m;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/src;
    location = / { rewrite ^ /default.aspx last; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF

export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:$FCGI_PORT /logfile="$RUN_DIR/fastcgi.log" /printlog=false &
FCGI_PID=$!
nginx -c "$RUN_DIR/nginx.conf" -g 'daemon off;' &
NGINX_PID=$!
trap 'kill $NGINX_PID $FCGI_PID 2>/dev/null; wait 2>/dev/null' EXIT INT TERM
echo "网站已启动：http://127.0.0.1:$PORT/"
wait
