#!/usr/bin/env bash
# Starts Debian's MariaDB on 127.0.0.1:3306 when it is not running (SysV script, no systemd
# needed) and makes what CDBRemote connects to: the DalviVik login, its Initial Catalog DalviVik,
# and the database dbo with tbProduction from tbProduction.sql. Run as root; safe to run again.
set -eo pipefail
cd "$(dirname "$0")"
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start </dev/null >/dev/null 2>&1
fi
for i in $(seq 1 30); do
    mariadb-admin ping --silent >/dev/null 2>&1 && break
    sleep 1
done
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS DalviVik;
CREATE DATABASE IF NOT EXISTS dbo;
CREATE USER IF NOT EXISTS 'DalviVik'@'localhost' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS 'DalviVik'@'127.0.0.1' IDENTIFIED BY '<password>';
GRANT ALL ON DalviVik.* TO 'DalviVik'@'localhost', 'DalviVik'@'127.0.0.1';
GRANT ALL ON dbo.* TO 'DalviVik'@'localhost', 'DalviVik'@'127.0.0.1';
SQL
mariadb dbo < tbProduction.sql
