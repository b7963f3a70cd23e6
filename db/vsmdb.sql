-- Schema of the visitor log; safe to load again on an existing database.
CREATE DATABASE IF NOT EXISTS vsmdb;
USE vsmdb;

CREATE TABLE IF NOT EXISTS registration (
  name VARCHAR(100),
  staffid VARCHAR(50),
  password VARCHAR(100),
  confirmpassword VARCHAR(100),
  dateregistered VARCHAR(40)
);

CREATE TABLE IF NOT EXISTS visitor1 (
  VisitorId INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100),
  Gender VARCHAR(10),
  Mobile VARCHAR(20),
  Address VARCHAR(200),
  MeetWith VARCHAR(100),
  Reason VARCHAR(200),
  VisitorCard VARCHAR(20),
  SignIn VARCHAR(40),
  TimeIn VARCHAR(20),
  TimeOut VARCHAR(20),
  TimeSpend VARCHAR(60),
  Status VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS cases (
  complaintid INT AUTO_INCREMENT PRIMARY KEY,
  complaint TEXT
);
