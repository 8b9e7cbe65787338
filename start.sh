#!/bin/bash
# Builds WebIT and serves it with fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT (8080 unless set).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
run=$(mktemp -d)
dotnet build src/WebIT -nologo -v q
cat > $run/nginx.conf <<EOF
daemon off; pid $run/nginx.pid; error_log $run/error.log;
events {}
http { access_log off; server { listen 127.0.0.1:$PORT; root $PWD/src/WebIT; location / {
    fastcgi_pass 127.0.0.1:$((PORT + 1));
    include /etc/nginx/fastcgi_params;
    fastcgi_param PATH_INFO "";
    fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
} } }
EOF
fastcgi-mono-server4 /applications=/:$PWD/src/WebIT /socket=tcp:127.0.0.1:$((PORT + 1)) &
trap "kill $!" EXIT
echo "WebIT: http://127.0.0.1:$PORT/Default.aspx"
nginx -c $run/nginx.conf
