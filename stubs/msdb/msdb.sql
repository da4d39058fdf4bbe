-- Stand-in for SQL Server Agent (a server that runs jobs on other machines; not rebuilt here): an
-- msdb database with the procedures [elt].[Create SQL Agent Job] calls. They record the job, its
-- step and its target server; nothing runs them.
CREATE DATABASE IF NOT EXISTS msdb CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS msdb.sysjobs (
  job_id CHAR(36) NOT NULL PRIMARY KEY,
  name NVARCHAR(128) NOT NULL UNIQUE,
  enabled BOOLEAN NOT NULL DEFAULT 1,
  description LONGTEXT NULL,
  date_created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS msdb.sysjobsteps (
  job_id CHAR(36) NOT NULL,
  step_id INT NOT NULL,
  step_name NVARCHAR(128) NOT NULL,
  subsystem NVARCHAR(40) NOT NULL,
  command LONGTEXT NULL,
  PRIMARY KEY (job_id, step_id)
);
CREATE TABLE IF NOT EXISTS msdb.sysjobservers (
  job_id CHAR(36) NOT NULL,
  server_name NVARCHAR(128) NOT NULL,
  PRIMARY KEY (job_id, server_name)
);

DELIMITER //
CREATE OR REPLACE PROCEDURE msdb.sp_add_job(IN job_name NVARCHAR(128), IN description LONGTEXT)
BEGIN
  IF EXISTS (SELECT 1 FROM msdb.sysjobs WHERE name = job_name) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The specified job name already exists.';
  END IF;
  INSERT INTO msdb.sysjobs (job_id, name, description) VALUES (UUID(), job_name, description);
END //

CREATE OR REPLACE PROCEDURE msdb.sp_add_jobstep(IN job_name NVARCHAR(128), IN step_name NVARCHAR(128), IN subsystem NVARCHAR(40), IN command LONGTEXT)
BEGIN
  INSERT INTO msdb.sysjobsteps
  SELECT j.job_id, (SELECT COUNT(*) + 1 FROM msdb.sysjobsteps s WHERE s.job_id = j.job_id), step_name, subsystem, command
  FROM msdb.sysjobs j WHERE j.name = job_name;
END //

CREATE OR REPLACE PROCEDURE msdb.sp_add_jobserver(IN job_name NVARCHAR(128), IN server_name NVARCHAR(128))
BEGIN
  INSERT INTO msdb.sysjobservers SELECT j.job_id, server_name FROM msdb.sysjobs j WHERE j.name = job_name;
END //
DELIMITER ;
