#!/usr/bin/env bash
# MyMusic: ./run.sh install | test | start  (README.md)
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all LANG=zh_CN.GB2312 DOTNET_CLI_UI_LANGUAGE=en DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1
pids=()

install() {
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx libsqlite3-0 locales curl
    localedef -i zh_CN -f GB2312 zh_CN.GB2312
}

build() {
    dotnet build tests/MyMusic.Tests/MyMusic.Tests.csproj -nologo -v q
    dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
}

stop() {
    [ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null || true
}

# serve WEBROOT UPLOADROOT DATAFOLDER RUNFOLDER: the SQL Server stand-in on 1433, the site on 8080 and
# the upload-service stand-in on 8081 (nginx in front of two fastcgi-mono-server4).
serve() {
    local web=$1 upload=$2 data=$3 run=$4
    mkdir -p "$run"
    trap stop EXIT
    mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$data" "$web/App_Data/MyMusic.sql" >"$run/sqlserver.log" 2>&1 &
    pids+=($!)
    fastcgi-mono-server4 /applications=/:"$web"/ /socket=tcp:127.0.0.1:9000 >"$run/site.log" 2>&1 &
    pids+=($!)
    fastcgi-mono-server4 /applications=/:"$upload"/ /socket=tcp:127.0.0.1:9001 >"$run/upload.log" 2>&1 &
    pids+=($!)
    local fcgi='include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name; fastcgi_param PATH_INFO "";'
    cat >"$run/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_max_body_size 8m;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server { listen 127.0.0.1:8080; root $web; location ~ \.as[pm]x\$ { $fcgi fastcgi_pass 127.0.0.1:9000; } }
    server { listen 127.0.0.1:8081; root $upload; location ~ \.asmx\$ { $fcgi fastcgi_pass 127.0.0.1:9001; } }
}
CONF
    nginx -c "$run/nginx.conf" -e "$run/nginx.log" &
    pids+=($!)
    for i in $(seq 120); do
        curl -sf -o /dev/null http://127.0.0.1:8080/Action/SingerInfo.aspx && curl -sf -o /dev/null 'http://127.0.0.1:8081/UploadService.asmx?wsdl' && return
        sleep 1
    done
    echo "the site did not start: see $run" >&2
    exit 1
}

case "${1:-}" in
    install)
        install ;;
    test)
        build
        tmp=$(mktemp -d)
        cp -r MyMusic/src "$tmp/www"
        cp tests/MyMusic.Tests/Probe.aspx "$tmp/www/"
        mkdir -p "$tmp/upload" && cp stubs/UploadService/UploadService.asmx "$tmp/upload/"
        serve "$tmp/www" "$tmp/upload" "$tmp/data" "$tmp/run"
        MYMUSIC_WEBROOT="$tmp/www" MYMUSIC_UPLOADROOT="$tmp/upload" dotnet test tests/MyMusic.Tests/MyMusic.Tests.csproj --no-build -nologo
        ;;
    start)
        build
        serve "$PWD/MyMusic/src" "$PWD/stubs/UploadService" "$PWD/MyMusic/src/App_Data" "$PWD/.run"
        echo "MyMusic is on http://127.0.0.1:8080/ (Ctrl-C stops it)"
        wait
        ;;
    *)
        echo "usage: ./run.sh install|test|start" >&2
        exit 2 ;;
esac
