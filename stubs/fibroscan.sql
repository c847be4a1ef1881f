-- Stand-in for the device's MySQL database `fibroscan`: only the tables and columns that the
-- tool's queries read.
CREATE DATABASE IF NOT EXISTS fibroscan;
USE fibroscan;
CREATE TABLE IF NOT EXISTS patient (PatientUniqueId VARCHAR(64) NOT NULL);
CREATE TABLE IF NOT EXISTS exam (ExamFileName VARCHAR(255) NOT NULL);
