#!/usr/bin/env bash
# 构建并在空闲的本机端口上以新数据库启动网站副本，运行 tests/Web.Tests，停止网站，
# 最后单独一行打印 “N passed, N failed”。其余参数交给 dotnet test（如 --filter HomeTests）。
set -u
cd "$(dirname "$0")"
ROOT=$(pwd)
WORK=$(mktemp -d)
mkdir -p "$WORK/site"
tar -C "$ROOT" --exclude='src/bin' --exclude='src/obj' --exclude='*.mdb' --exclude='src/SYImg' --exclude='src/ComImg' --exclude='tests/*/bin' --exclude='tests/*/obj' -cf - src stubs tests start.sh | tar -C "$WORK/site" -xf -
PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
FCGI_PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
setsid env PORT=$PORT FCGI_PORT=$FCGI_PORT RUN_DIR="$WORK/run" "$WORK/site/start.sh" > "$WORK/site.log" 2>&1 &
SITE_PID=$!
stop() { kill -- -$SITE_PID 2>/dev/null; wait $SITE_PID 2>/dev/null; }
trap stop EXIT
for i in $(seq 1 180); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/" && break
  kill -0 $SITE_PID 2>/dev/null || break
  sleep 1
done
if ! curl -sf -o /dev/null "http://127.0.0.1:$PORT/"; then
  cat "$WORK/site.log"; cat "$WORK/run/fastcgi.log" 2>/dev/null
  echo "0 passed, 1 failed"
  exit 1
fi
SITE_URL="http://127.0.0.1:$PORT/" SITE_DB="$WORK/site/src/App_Data/Data/#@#fenvebex#@.mdb" \
  dotnet test "$WORK/site/tests/Web.Tests" "$@" 2>&1 | tee "$WORK/test.log"
code=${PIPESTATUS[0]}
passed=$(grep -oP 'Passed:\s+\K\d+' "$WORK/test.log" | tail -1)
failed=$(grep -oP 'Failed:\s+\K\d+' "$WORK/test.log" | tail -1)
[ -n "$failed" ] || failed=1
[ "$code" -eq 0 ] || [ "$failed" -gt 0 ] || failed=1
echo "${passed:-0} passed, ${failed} failed"
exit $code
