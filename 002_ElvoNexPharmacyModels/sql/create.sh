#!/usr/bin/env bash
# Creates the Manager database and the year databases it lists on the local MariaDB, with the
# user and password the programs connect with. Existing databases of these names are replaced.
set -euo pipefail
cd "$(dirname "$0")"
mysql -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'sa'@'%' IDENTIFIED BY '<sa-password>';
GRANT ALL PRIVILEGES ON *.* TO 'sa'@'%';
DROP DATABASE IF EXISTS ElvoNexManager;
CREATE DATABASE ElvoNexManager DEFAULT CHARSET utf8mb4;
SQL
mysql -uroot ElvoNexManager < manager.sql
for year in $(mysql -uroot -N -e 'SELECT Code FROM ElvoNexManager.`Year`'); do
  mysql -uroot -e "DROP DATABASE IF EXISTS \`$year\`; CREATE DATABASE \`$year\` DEFAULT CHARSET utf8mb4;"
  mysql -uroot "$year" < year.sql
done
