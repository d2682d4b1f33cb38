-- MySQL (MariaDB) schema of the market-data servers: quote tables in the three layouts, feed logs, the cache and
-- the research prices, with the accounts that the library logs in with. Loaded as root: mysql < db/mysql/schema.sql

-- FLAT layout (ConnectionHandler.DBMode picks it by the name tradingDB_flat)
DROP DATABASE IF EXISTS tradingDB_flat;
CREATE DATABASE tradingDB_flat;
CREATE TABLE tradingDB_flat.history (
    `Date` datetime NOT NULL,
    Contract varchar(50) NOT NULL,
    Bid double NOT NULL,
    Ask double NOT NULL,
    `Last` double NULL,
    Volume double NOT NULL,
    KEY (Contract, `Date`)
);

-- OPTIMIZED layout: tradingDB_opt, and the intraday tradingDB that DataAccess reads
DROP DATABASE IF EXISTS tradingDB_opt;
CREATE DATABASE tradingDB_opt;
CREATE TABLE tradingDB_opt.contracts (
    IdContract int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contract varchar(50) NOT NULL UNIQUE
);
CREATE TABLE tradingDB_opt.history (
    `Date` datetime NOT NULL,
    IdContract int NOT NULL,
    Bid double NOT NULL,
    Ask double NOT NULL,
    `Last` double NULL,
    Volume double NOT NULL,
    KEY (IdContract, `Date`)
);
DROP DATABASE IF EXISTS tradingDB;
CREATE DATABASE tradingDB;
CREATE TABLE tradingDB.contracts LIKE tradingDB_opt.contracts;
CREATE TABLE tradingDB.history LIKE tradingDB_opt.history;

-- FLEXIBLE layout (any other database name): one <contract>_<field> table per field, listed in asset_master
DROP DATABASE IF EXISTS tradingDB_flex;
CREATE DATABASE tradingDB_flex;
CREATE TABLE tradingDB_flex.asset_master (
    commodity varchar(50) NOT NULL,
    commodity_field varchar(100) NOT NULL,
    field varchar(50) NOT NULL,
    PRIMARY KEY (commodity, commodity_field)
);
DELIMITER //
CREATE PROCEDURE tradingDB_flex.InsertCommodityDataWithTimeStamp(IN p_contract varchar(50), IN p_bid double, IN p_ask double, IN p_last double, IN p_volume double, IN p_date datetime)
BEGIN
    SET @contract = p_contract, @date = p_date;
    SET @val = p_bid;
    SET @sql = CONCAT('INSERT INTO `', p_contract, '_Bid` (cdate, contract, val) VALUES (?, ?, ?)');
    PREPARE stmt FROM @sql; EXECUTE stmt USING @date, @contract, @val; DEALLOCATE PREPARE stmt;
    SET @val = p_ask;
    SET @sql = CONCAT('INSERT INTO `', p_contract, '_Ask` (cdate, contract, val) VALUES (?, ?, ?)');
    PREPARE stmt FROM @sql; EXECUTE stmt USING @date, @contract, @val; DEALLOCATE PREPARE stmt;
    IF p_last IS NOT NULL THEN
        SET @val = p_last;
        SET @sql = CONCAT('INSERT INTO `', p_contract, '_Last` (cdate, contract, val) VALUES (?, ?, ?)');
        PREPARE stmt FROM @sql; EXECUTE stmt USING @date, @contract, @val; DEALLOCATE PREPARE stmt;
    END IF;
    SET @val = p_volume;
    SET @sql = CONCAT('INSERT INTO `', p_contract, '_Volume` (cdate, contract, val) VALUES (?, ?, ?)');
    PREPARE stmt FROM @sql; EXECUTE stmt USING @date, @contract, @val; DEALLOCATE PREPARE stmt;
END //
CREATE PROCEDURE tradingDB_flex.InsertCommodityData(IN p_contract varchar(50), IN p_bid double, IN p_ask double, IN p_last double, IN p_volume double)
BEGIN
    CALL tradingDB_flex.InsertCommodityDataWithTimeStamp(p_contract, p_bid, p_ask, p_last, p_volume, NOW());
END //
DELIMITER ;

-- Feed monitoring (DataLogger), in each quotes database
CREATE TABLE tradingDB_flat.logs (IP varchar(50) NOT NULL PRIMARY KEY, LastWrite datetime NOT NULL);
CREATE TABLE tradingDB_flat.activities (IP varchar(50) NOT NULL PRIMARY KEY, LastAlive datetime NOT NULL);
CREATE TABLE tradingDB_opt.logs LIKE tradingDB_flat.logs;
CREATE TABLE tradingDB_opt.activities LIKE tradingDB_flat.activities;
CREATE TABLE tradingDB.logs LIKE tradingDB_flat.logs;
CREATE TABLE tradingDB.activities LIKE tradingDB_flat.activities;
CREATE TABLE tradingDB_flex.logs LIKE tradingDB_flat.logs;
CREATE TABLE tradingDB_flex.activities LIKE tradingDB_flat.activities;

-- Key/value cache (TradingCache)
DROP DATABASE IF EXISTS cacheDB;
CREATE DATABASE cacheDB;
CREATE TABLE cacheDB.cacheTrading (
    Name varchar(100) NOT NULL PRIMARY KEY,
    Value text NULL,
    expiration datetime NOT NULL
);

-- Research prices (DataAccess): one table per DBFields value
DROP DATABASE IF EXISTS market;
CREATE DATABASE market;
CREATE TABLE market.close_price (name varchar(50) NOT NULL, cdate date NOT NULL, val double NOT NULL, PRIMARY KEY (name, cdate));
CREATE TABLE market.open_price LIKE market.close_price;
CREATE TABLE market.settlement LIKE market.close_price;
CREATE TABLE market.volume LIKE market.close_price;
CREATE TABLE market.high_price LIKE market.close_price;
CREATE TABLE market.low_price LIKE market.close_price;
CREATE TABLE market.open_interest LIKE market.close_price;
CREATE TABLE market.futures_trade_price LIKE market.close_price;
CREATE TABLE market.open_price_am LIKE market.close_price;

-- Accounts, with the passwords written in the code
CREATE USER IF NOT EXISTS 'db_user'@'%' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS 'db_user'@'localhost' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS 'dbuser'@'%' IDENTIFIED BY 'DB_PASSWORD';
CREATE USER IF NOT EXISTS 'dbuser'@'localhost' IDENTIFIED BY 'DB_PASSWORD';
CREATE USER IF NOT EXISTS 'dbfill'@'%' IDENTIFIED BY 'DB_PASSWORD';
CREATE USER IF NOT EXISTS 'dbfill'@'localhost' IDENTIFIED BY 'DB_PASSWORD';
ALTER USER 'root'@'localhost' IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('DB_PASSWORD');
GRANT ALL PRIVILEGES ON tradingDB_flat.* TO 'db_user'@'%', 'db_user'@'localhost';
GRANT ALL PRIVILEGES ON tradingDB_opt.* TO 'db_user'@'%', 'db_user'@'localhost';
GRANT ALL PRIVILEGES ON tradingDB.* TO 'db_user'@'%', 'db_user'@'localhost';
GRANT ALL PRIVILEGES ON tradingDB_flex.* TO 'db_user'@'%', 'db_user'@'localhost';
GRANT SELECT ON market.* TO 'dbuser'@'%', 'dbuser'@'localhost';
GRANT ALL PRIVILEGES ON tradingDB.* TO 'dbfill'@'%', 'dbfill'@'localhost';
FLUSH PRIVILEGES;
