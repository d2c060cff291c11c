#!/bin/bash
# Instala lo que falta, prepara la base de datos, compila y sirve el sitio en http://127.0.0.1:8080/.
# "bash sitio.sh" queda en primer plano; "bash sitio.sh test" pasa las pruebas y detiene el sitio.
set -e
cd "$(dirname "$0")"
paquetes="mono-complete mariadb-server mono-fastcgi-server4 nginx-light"
dpkg -s $paquetes >/dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $paquetes; }
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS caltavan; CREATE USER IF NOT EXISTS caltavan@localhost IDENTIFIED BY 'caltavan'; GRANT ALL ON caltavan.* TO caltavan@localhost"
mariadb caltavan < db.sql
dotnet build BackEnd.csproj
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!; nginx -p "$PWD" -c nginx.conf -s stop' EXIT
nginx -p "$PWD" -c nginx.conf
for i in $(seq 30); do (echo > /dev/tcp/127.0.0.1/9000) 2>/dev/null && break; sleep 1; done
if [ "$1" = test ]; then dotnet test tests; else wait; fi
