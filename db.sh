#!/bin/sh
# Starts this machine's MariaDB if it is not running, and loads src/Schema.sql when the
# Scales_Cloud database is missing (or always, with "db.sh reset"). Run as root.
cd "$(dirname "$0")"
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql: /run/mysqld
    (mariadbd --user=mysql >/tmp/mariadbd.log 2>&1 &)
    for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
if [ "$1" = reset ] || ! mariadb -e "USE Scales_Cloud" >/dev/null 2>&1; then
    mariadb < src/Schema.sql
fi
