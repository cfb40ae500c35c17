-- The Scales_Cloud database in its plainest form for MariaDB: the tables and columns the jobs
-- read and write, and the procedures they call. Load it as root:
--   mariadb < src/Schema.sql
DROP DATABASE IF EXISTS Scales_Cloud;
CREATE DATABASE Scales_Cloud CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'Scales_Cloud_Admin'@'localhost' IDENTIFIED BY '<password>';
GRANT ALL PRIVILEGES ON Scales_Cloud.* TO 'Scales_Cloud_Admin'@'localhost';
USE Scales_Cloud;

-- Import.Query_File_Path reads the path from the second column.
CREATE TABLE Import_Setting (
    Import_Setting_ID INT PRIMARY KEY,
    Import_Path VARCHAR(255),
    File_Type VARCHAR(50),
    Customer_Name VARCHAR(100)
);

CREATE TABLE Settings (
    Settings_ID INT PRIMARY KEY,
    Font INT, Font_DP INT, Font_Ingrdeint INT, Font_DP_Ingrd INT,
    Barcode_Format INT, Flag VARCHAR(10), Label_Format INT,
    Sell_By_Date INT, Pack_Time INT, MultiSection VARCHAR(10)
);

-- Scales_Font.Get_Fonts reads the fonts by position, from the second column on.
CREATE TABLE Font_Settings (
    Settings_ID_FK INT PRIMARY KEY,
    SM100_Commodity INT, SM100_SP INT, SM100_Ingrd INT,
    SM300_Commodity INT, SM300_SP INT, SM300_Ingrd INT,
    SM500_Commodity INT, SM500_SP INT, SM500_Ingrd INT,
    SM5500_Commodity INT, SM5500_SP INT, SM5500_Ingrd INT,
    DPS_Commodity INT, DPS_SP INT, DPS_Ingrd INT,
    SM5300_Commodity INT, SM5300_SP INT, SM5300_Ingrd INT,
    SM120_Commodity INT, SM120_SP INT, SM120_Ingrd INT,
    MS_Commodity INT, MS_SP INT, MS_Ingrd INT
);

CREATE TABLE Main_Group (
    Main_Group_ID INT PRIMARY KEY,
    Main_Group_Code INT,
    Main_Group_Name VARCHAR(100)
);

CREATE TABLE PLU (
    PLU_ID INT AUTO_INCREMENT PRIMARY KEY,
    PLU_Code INT,
    Unit_Price DECIMAL(12,2),
    Main_Group_ID_FK INT,
    PLU_Type VARCHAR(255),
    PLU_Quantity VARCHAR(255),
    PLU_Symbol VARCHAR(255),
    PLU_Commodity VARCHAR(255),
    SP_Message TEXT,
    Char_Size VARCHAR(255),
    Font_ID_FK INT,
    Ingrd1 VARCHAR(255),
    Ingrd2 VARCHAR(255),
    Ingrd3 VARCHAR(255),
    Ingrd4 VARCHAR(255),
    Ingrd5 VARCHAR(255),
    Ingrd6 VARCHAR(255),
    Ingrd7 VARCHAR(255),
    Ingrd8 VARCHAR(255),
    Ingrd9 VARCHAR(255),
    Ingrd10 VARCHAR(255),
    Ingrd11 VARCHAR(255),
    Ingrd12 VARCHAR(255),
    Ingrd13 VARCHAR(255),
    Ingrd14 VARCHAR(255),
    Ingrd15 VARCHAR(255),
    Ingrd16 VARCHAR(255),
    Ingrd17 VARCHAR(255),
    Ingrd18 VARCHAR(255),
    Ingrd19 VARCHAR(255),
    Barcode_Format_ID_FK INT,
    Flag VARCHAR(255),
    Item_Code VARCHAR(255),
    RS_Data VARCHAR(255),
    Label_Format_ID_FK INT,
    Packed_By_Date INT,
    Packed_By_Date_Print INT,
    Packed_By_Time INT,
    Packed_By_Time_Print INT,
    Sell_By_Date INT,
    Sell_By_Date_Print INT,
    Sell_By_Time INT,
    Sell_By_Time_Print INT,
    Use_By_Date INT,
    Use_By_Date_Print INT,
    Image1 INT,
    Image2 INT,
    Image3 INT,
    Image4 INT,
    User_ID_FK INT,
    Settings_ID_FK INT,
    CharEncoding VARCHAR(255),
    EAN_Data VARCHAR(255),
    TWS_BIN_SM100 TEXT,
    TWS_BIN_SM300 TEXT,
    TWS_BIN_SM5500 TEXT,
    TWS_BIN_SM500 TEXT,
    TWS_BIN_DPS TEXT,
    TWS_BIN_SM5500_Merged TEXT
);

CREATE TABLE Scale_Model (
    Scale_Model_ID INT PRIMARY KEY,
    Scale_Model_Name VARCHAR(100)
);

CREATE TABLE Scales (
    Scale_ID INT AUTO_INCREMENT PRIMARY KEY,
    Scale_Name VARCHAR(100), Scale_IP VARCHAR(50),
    Linked1 VARCHAR(50), Linked2 VARCHAR(50), Linked3 VARCHAR(50),
    Linked4 VARCHAR(50), Linked5 VARCHAR(50), Linked6 VARCHAR(50),
    Linked7 VARCHAR(50), Linked8 VARCHAR(50), Linked9 VARCHAR(50),
    Scale_Model_ID_FK INT, Main_Group_ID_FK INT, Scale_Use INT
);

CREATE TABLE Logs (
    Log_ID INT AUTO_INCREMENT PRIMARY KEY,
    User_ID_FK INT, Program VARCHAR(100), Action VARCHAR(100), Log_Time DATETIME,
    Status VARCHAR(100), Details TEXT
);

DELIMITER //
CREATE PROCEDURE AddPLU (
    IN PLU_Code INT,
    IN Unit_Price DECIMAL(12,2),
    IN Main_Group_ID_FK INT,
    IN PLU_Type VARCHAR(255),
    IN PLU_Quantity VARCHAR(255),
    IN PLU_Symbol VARCHAR(255),
    IN PLU_Commodity VARCHAR(255),
    IN SP_Message TEXT,
    IN Char_Size VARCHAR(255),
    IN Font_ID_FK INT,
    IN Ingrd1 VARCHAR(255),
    IN Ingrd2 VARCHAR(255),
    IN Ingrd3 VARCHAR(255),
    IN Ingrd4 VARCHAR(255),
    IN Ingrd5 VARCHAR(255),
    IN Ingrd6 VARCHAR(255),
    IN Ingrd7 VARCHAR(255),
    IN Ingrd8 VARCHAR(255),
    IN Ingrd9 VARCHAR(255),
    IN Ingrd10 VARCHAR(255),
    IN Ingrd11 VARCHAR(255),
    IN Ingrd12 VARCHAR(255),
    IN Ingrd13 VARCHAR(255),
    IN Ingrd14 VARCHAR(255),
    IN Ingrd15 VARCHAR(255),
    IN Ingrd16 VARCHAR(255),
    IN Ingrd17 VARCHAR(255),
    IN Ingrd18 VARCHAR(255),
    IN Ingrd19 VARCHAR(255),
    IN Barcode_Format_ID_FK INT,
    IN Flag VARCHAR(255),
    IN Item_Code VARCHAR(255),
    IN RS_Data VARCHAR(255),
    IN Label_Format_ID_FK INT,
    IN Packed_By_Date INT,
    IN Packed_By_Date_Print INT,
    IN Packed_By_Time INT,
    IN Packed_By_Time_Print INT,
    IN Sell_By_Date INT,
    IN Sell_By_Date_Print INT,
    IN Sell_By_Time INT,
    IN Sell_By_Time_Print INT,
    IN Use_By_Date INT,
    IN Use_By_Date_Print INT,
    IN Image1 INT,
    IN Image2 INT,
    IN Image3 INT,
    IN Image4 INT,
    IN User_ID_FK INT,
    IN Settings_ID_FK INT,
    IN CharEncoding VARCHAR(255),
    IN EAN_Data VARCHAR(255),
    IN TWS_BIN_SM100 TEXT,
    IN TWS_BIN_SM300 TEXT,
    IN TWS_BIN_SM5500 TEXT,
    IN TWS_BIN_SM500 TEXT,
    IN TWS_BIN_DPS TEXT,
    IN TWS_BIN_SM5500_Merged TEXT
)
BEGIN
    INSERT INTO PLU (
        PLU_Code, Unit_Price, Main_Group_ID_FK, PLU_Type, PLU_Quantity, PLU_Symbol,
        PLU_Commodity, SP_Message, Char_Size, Font_ID_FK, Ingrd1, Ingrd2, Ingrd3, Ingrd4,
        Ingrd5, Ingrd6, Ingrd7, Ingrd8, Ingrd9, Ingrd10, Ingrd11, Ingrd12, Ingrd13, Ingrd14,
        Ingrd15, Ingrd16, Ingrd17, Ingrd18, Ingrd19, Barcode_Format_ID_FK, Flag, Item_Code,
        RS_Data, Label_Format_ID_FK, Packed_By_Date, Packed_By_Date_Print, Packed_By_Time,
        Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print, Sell_By_Time,
        Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, Image1, Image2, Image3, Image4,
        User_ID_FK, Settings_ID_FK, CharEncoding, EAN_Data, TWS_BIN_SM100, TWS_BIN_SM300,
        TWS_BIN_SM5500, TWS_BIN_SM500, TWS_BIN_DPS, TWS_BIN_SM5500_Merged)
    VALUES (
        PLU_Code, Unit_Price, Main_Group_ID_FK, PLU_Type, PLU_Quantity, PLU_Symbol,
        PLU_Commodity, SP_Message, Char_Size, Font_ID_FK, Ingrd1, Ingrd2, Ingrd3, Ingrd4,
        Ingrd5, Ingrd6, Ingrd7, Ingrd8, Ingrd9, Ingrd10, Ingrd11, Ingrd12, Ingrd13, Ingrd14,
        Ingrd15, Ingrd16, Ingrd17, Ingrd18, Ingrd19, Barcode_Format_ID_FK, Flag, Item_Code,
        RS_Data, Label_Format_ID_FK, Packed_By_Date, Packed_By_Date_Print, Packed_By_Time,
        Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print, Sell_By_Time,
        Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, Image1, Image2, Image3, Image4,
        User_ID_FK, Settings_ID_FK, CharEncoding, EAN_Data, TWS_BIN_SM100, TWS_BIN_SM300,
        TWS_BIN_SM5500, TWS_BIN_SM500, TWS_BIN_DPS, TWS_BIN_SM5500_Merged);
END //

-- Inside a procedure a parameter hides the column of the same name, so the columns are named
-- through their table.
CREATE PROCEDURE EditPLU_Ingrid (
    IN PLU_ID INT, IN SP_Message TEXT,
    IN Ingrd1 VARCHAR(255), IN Ingrd2 VARCHAR(255), IN Ingrd3 VARCHAR(255),
    IN Ingrd4 VARCHAR(255), IN Ingrd5 VARCHAR(255), IN Ingrd6 VARCHAR(255),
    IN Ingrd7 VARCHAR(255), IN Ingrd8 VARCHAR(255), IN Ingrd9 VARCHAR(255),
    IN Ingrd10 VARCHAR(255), IN Ingrd11 VARCHAR(255), IN Ingrd12 VARCHAR(255),
    IN Ingrd13 VARCHAR(255), IN Ingrd14 VARCHAR(255), IN Ingrd15 VARCHAR(255),
    IN Ingrd16 VARCHAR(255), IN Ingrd17 VARCHAR(255), IN Ingrd18 VARCHAR(255),
    IN Ingrd19 VARCHAR(255),
    IN TWS_BIN_SM100 TEXT, IN TWS_BIN_SM300 TEXT, IN TWS_BIN_SM5500 TEXT, IN TWS_BIN_SM500 TEXT,
    IN TWS_BIN_DPS TEXT, IN TWS_BIN_SM5500_Merged TEXT
)
BEGIN
    UPDATE PLU SET
        PLU.SP_Message = SP_Message, PLU.Ingrd1 = Ingrd1, PLU.Ingrd2 = Ingrd2,
        PLU.Ingrd3 = Ingrd3, PLU.Ingrd4 = Ingrd4, PLU.Ingrd5 = Ingrd5, PLU.Ingrd6 = Ingrd6,
        PLU.Ingrd7 = Ingrd7, PLU.Ingrd8 = Ingrd8, PLU.Ingrd9 = Ingrd9, PLU.Ingrd10 = Ingrd10,
        PLU.Ingrd11 = Ingrd11, PLU.Ingrd12 = Ingrd12, PLU.Ingrd13 = Ingrd13,
        PLU.Ingrd14 = Ingrd14, PLU.Ingrd15 = Ingrd15, PLU.Ingrd16 = Ingrd16,
        PLU.Ingrd17 = Ingrd17, PLU.Ingrd18 = Ingrd18, PLU.Ingrd19 = Ingrd19,
        PLU.TWS_BIN_SM100 = TWS_BIN_SM100, PLU.TWS_BIN_SM300 = TWS_BIN_SM300,
        PLU.TWS_BIN_SM5500 = TWS_BIN_SM5500, PLU.TWS_BIN_SM500 = TWS_BIN_SM500,
        PLU.TWS_BIN_DPS = TWS_BIN_DPS, PLU.TWS_BIN_SM5500_Merged = TWS_BIN_SM5500_Merged
    WHERE PLU.PLU_ID = PLU_ID;
END //
DELIMITER ;
