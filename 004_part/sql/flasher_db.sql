-- Database of the FENLAVIA-Flasher (DT_MySQL.cs): the tables its SQL reads, with example rows.
-- Server, user, password and database are the names DT_MySQL.cs:36-40 connects with; the hosts
-- file points db.example at this machine (README). Load as the database root: mariadb < flasher_db.sql
CREATE DATABASE IF NOT EXISTS YOUR_DB_NAME;
USE YOUR_DB_NAME;

-- firmware revisions released per firmware file (ProduktName: product names, each followed by ',')
CREATE TABLE IF NOT EXISTS Revision (
  DateiNameFirmware VARCHAR(64) NOT NULL,
  RevisionNummer    DECIMAL(6,2) NOT NULL,
  ProduktName       VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (DateiNameFirmware, RevisionNummer)
);

-- sale price per product and language
CREATE TABLE IF NOT EXISTS Produkt (
  ProduktName VARCHAR(64) NOT NULL,
  Sprache     VARCHAR(8) NOT NULL,
  PreisVK     DECIMAL(10,2),
  PRIMARY KEY (ProduktName, Sprache)
);

-- the revisions of the example flash_files/updates.cfg, except net-dev-temp_fw.hex 1.03
DELETE FROM Revision;
INSERT INTO Revision (DateiNameFirmware, RevisionNummer, ProduktName) VALUES
  ('usb_watchdog_stick_fw.mot', 1.04, 'USB-WATCHDOG,'),
  ('ro_cpu1_can_fw.mot', 1.12, 'USB-RELAIS-I,'),
  ('ro_cpu2_fw.hex', 1.20, 'USB-RELAIS-II,'),
  ('ro_cpu2_fw.hex', 1.25, 'USB-RELAIS-II,USB-RO-DEMO,'),
  ('usb_o8_r8_fw.mot', 1.10, 'USB-DIO-8,'),
  ('net_cpu-eth-lc_fw.hex', 1.31, 'USB-uRO-SPI,LAN-uRO-SPI,USB-NET-BUS,'),
  ('ro_cpu1_rs232_fw.mot', 1.22, 'RO-SER-IO,'),
  ('net-dev-o8-r8_fw.hex', 1.05, 'NET-O8-R8,'),
  ('net-dev-ad-da-tr4_fw.hex', 1.10, 'NET-DA2_ISO,'),
  ('net-dev-temp_fw.hex', 1.02, 'NET-TEMP4,'),
  ('ro_ad16_dac4_fw.mot', 1.07, 'RO-AD16DA4,'),
  ('ro_ox_rx_fw.mot', 1.02, 'RO-O8_R8,');

DELETE FROM Produkt;
INSERT INTO Produkt (ProduktName, Sprache, PreisVK) VALUES
  ('USB-WATCHDOG', 'de', 49.00),
  ('USB-NET-BUS', 'de', 129.00);

-- read-only access for the flasher
CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT SELECT ON YOUR_DB_NAME.* TO 'YOUR_DB_USER'@'localhost';
GRANT SELECT ON YOUR_DB_NAME.* TO 'YOUR_DB_USER'@'127.0.0.1';
