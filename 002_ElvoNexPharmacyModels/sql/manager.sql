-- The Manager database: the list of financial years; each Code names a year's database.
CREATE TABLE `Year` (
  `Code` VARCHAR(50) NOT NULL PRIMARY KEY,
  `Name` VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

INSERT INTO `Year` (`Code`, `Name`) VALUES ('ElvoNex1403', '1403'), ('ElvoNex1404', '1404');
