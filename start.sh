#!/bin/bash
# Serves web/ at http://127.0.0.1:PORT/ (default 8080): nginx passes every request to
# fastcgi-mono-server4 on PORT+1. Makes web/App_Data/vote.db from vote.sql when it is missing.
# Stopping this script (Ctrl-C or a TERM) stops both.
cd "$(dirname "$0")/web"
web=$PWD port=${1:-8080} run=$(mktemp -d)
chmod 711 $run  # nginx workers (nobody) write large request bodies under it
[ -f App_Data/vote.db ] || sqlite3 App_Data/vote.db < App_Data/vote.sql
cat > $run/nginx.conf <<CONF
daemon off; pid $run/nginx.pid; error_log $run/error.log;
events {}
http {
  access_log off; client_body_temp_path $run/body; fastcgi_temp_path $run/fastcgi;
  server {
    listen 127.0.0.1:$port; root $web;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf $run' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:$web/ /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -e $run/error.log -c $run/nginx.conf &
echo "http://127.0.0.1:$port/"
wait
