#!/bin/bash
# Installs what the program and its tests need (as root), starts MariaDB, creates the database
# superticker and the user Updater with the form's default password, and loads the schema.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v mariadbd >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth mariadb-server
fi
service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS superticker CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'Updater'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
    GRANT ALL ON superticker.* TO 'Updater'@'localhost';"
mysql superticker < src/schema.sql
