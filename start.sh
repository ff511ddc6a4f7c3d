#!/usr/bin/env bash
# Builds the app and serves JavascriptViewResultSample/src with fastcgi-mono-server4 behind
# nginx on 127.0.0.1:$PORT (default 8080) until stopped with Ctrl-C or a TERM signal.
# GROWL_ADDON=JGrowl and GROWL_CONTAINER=Ninject choose the other add-on and container.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-8080}
root=$PWD/JavascriptViewResultSample/src
run=$(mktemp -d)
rm -rf "$root/bin"
dotnet build JavascriptViewResultSample -v q -nologo -p:GrowlAddon=${GROWL_ADDON:-BlockUi} -p:GrowlContainer=${GROWL_CONTAINER:-Autofac}
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    root $root;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
stop() { kill "$mono" "$nginx" 2>/dev/null || :; wait; rm -rf "$run"; }
trap stop EXIT INT TERM
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$((port + 1)) &
mono=$!
nginx -c "$run/nginx.conf" &
nginx=$!
echo "serving http://127.0.0.1:$port/"
wait
