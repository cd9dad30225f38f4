#!/usr/bin/env bash
# Installs and starts what the API and its tests need on this machine: MariaDB (Debian's
# mariadb-server) with the database user of the "Dev" connection string, and the mail server's
# stand-in, Debian's python3-aiosmtpd, on 127.0.0.1:2525, which writes each mail into the Maildir
# /tmp/bankcalculator-mail (new mails in /tmp/bankcalculator-mail/new).
set -euo pipefail

missing=()
for package in mariadb-server python3-aiosmtpd; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

if ! mysqladmin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
# The user may create its own databases, so the tests can each build one through the migration.
mysql -e "CREATE USER IF NOT EXISTS 'bankcalculator'@'localhost' IDENTIFIED BY 'bankcalculator';
          CREATE USER IF NOT EXISTS 'bankcalculator'@'127.0.0.1' IDENTIFIED BY 'bankcalculator';
          GRANT ALL PRIVILEGES ON \`bankcalculator%\`.* TO 'bankcalculator'@'localhost';
          GRANT ALL PRIVILEGES ON \`bankcalculator%\`.* TO 'bankcalculator'@'127.0.0.1';"

if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
    nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/bankcalculator-mail \
        >/tmp/bankcalculator-mail.log 2>&1 &
fi
