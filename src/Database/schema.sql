-- The metadata database: every table, view and procedure the program uses, in MariaDB's SQL.
-- The schemas elt, dbo and meta are MariaDB databases of those names; the program reads them
-- through sql_mode=MSSQL. A table-valued function is a procedure that returns its rows.
-- Loading it again keeps the data: tables and seed rows are only added where missing.
SET NAMES utf8mb4;
CREATE DATABASE IF NOT EXISTS elt CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS dbo CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS meta CHARACTER SET utf8mb4;

-- ---------------------------------------------------------------- projects and their links
CREATE TABLE IF NOT EXISTS elt.project (
  project_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  project_name NVARCHAR(128) NOT NULL UNIQUE,
  build_template_group NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS elt.environment (
  environment_name NVARCHAR(32) NOT NULL PRIMARY KEY,
  build_template_group NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS elt.parameter (
  parameter_name NVARCHAR(128) NOT NULL PRIMARY KEY,
  parameter_value LONGTEXT NULL,
  parameter_reference_ads NVARCHAR(150) AS (CONCAT('@[$Project::', parameter_name, ']')) VIRTUAL,
  parameter_type NVARCHAR(32) NOT NULL DEFAULT 'String',
  key_vault_name NVARCHAR(128) NULL,
  is_sensitive BOOLEAN NOT NULL DEFAULT 0,
  parameter_reference NVARCHAR(150) AS (CONCAT('[$Project::', parameter_name, ']')) VIRTUAL
);

CREATE TABLE IF NOT EXISTS elt.environment_parameter (
  environment_name NVARCHAR(32) NOT NULL,
  parameter_name NVARCHAR(128) NOT NULL,
  parameter_value LONGTEXT NULL,
  key_vault_name NVARCHAR(128) NULL,
  PRIMARY KEY (environment_name, parameter_name)
);

CREATE TABLE IF NOT EXISTS elt.project_environment (
  project_id INT NOT NULL,
  environment_name NVARCHAR(32) NOT NULL,
  PRIMARY KEY (project_id, environment_name)
);

CREATE TABLE IF NOT EXISTS elt.project_parameter (
  project_id INT NOT NULL,
  parameter_name NVARCHAR(128) NOT NULL,
  PRIMARY KEY (project_id, parameter_name)
);

CREATE TABLE IF NOT EXISTS elt.system_variables (
  system_variable_name NVARCHAR(128) NOT NULL PRIMARY KEY
);
INSERT IGNORE INTO elt.system_variables VALUES
  ('@[$System::CurrentDatetime]'), ('@[$System::EltsnapDatabase]'), ('@[$System::EltsnapServer]'),
  ('@[$System::EnvironmentName]'), ('@[$System::PackageName]'), ('@[$System::PackageRunGUID]'),
  ('@[$System::ProjectName]'), ('@[$System::ProjectRunGUID]');

CREATE TABLE IF NOT EXISTS elt.oledb_connection (
  connection_name NVARCHAR(128) NOT NULL PRIMARY KEY,
  server_name NVARCHAR(256) NULL,
  database_name NVARCHAR(256) NULL,
  provider NVARCHAR(256) NULL,
  custom_connect_string LONGTEXT NULL,
  connection_expression LONGTEXT NULL
);

CREATE TABLE IF NOT EXISTS elt.project_oledb_connection (
  project_id INT NOT NULL,
  connection_name NVARCHAR(128) NOT NULL,
  PRIMARY KEY (project_id, connection_name)
);

CREATE TABLE IF NOT EXISTS elt.smtp_connection (
  connection_name NVARCHAR(128) NOT NULL PRIMARY KEY,
  server_name NVARCHAR(256) NULL,
  connection_expression LONGTEXT NULL,
  username NVARCHAR(256) NULL,
  password NVARCHAR(256) NULL
);

CREATE TABLE IF NOT EXISTS elt.project_smtp_connection (
  project_id INT NOT NULL,
  connection_name NVARCHAR(128) NOT NULL,
  PRIMARY KEY (project_id, connection_name)
);

-- ---------------------------------------------------------------- packages
CREATE TABLE IF NOT EXISTS elt.project_package (
  project_id INT NOT NULL,
  package_name NVARCHAR(336) NOT NULL,
  sequence_number INT NOT NULL DEFAULT 1,
  parallel_executions INT NULL,
  PRIMARY KEY (project_id, package_name)
);

CREATE TABLE IF NOT EXISTS elt.query_history (
  query LONGTEXT NULL,
  insert_datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  package_pattern NVARCHAR(64) NOT NULL,
  package_name NVARCHAR(336) NOT NULL,
  project_id INT NOT NULL
);

CREATE TABLE IF NOT EXISTS elt.package_config_data_flow (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  package_qualifier NVARCHAR(256) NULL,
  src_connection NVARCHAR(128) NULL,
  src_query LONGTEXT NULL,
  is_expression BOOLEAN NOT NULL DEFAULT 0,
  dst_connection NVARCHAR(128) NULL,
  dst_schema NVARCHAR(128) NULL,
  dst_table NVARCHAR(128) NULL,
  dst_truncate BOOLEAN NOT NULL DEFAULT 0,
  keep_identity BOOLEAN NOT NULL DEFAULT 0,
  use_bulk_copy BOOLEAN NOT NULL DEFAULT 0,
  batch_size INT NULL,
  package_source_control NVARCHAR(256) NULL
);

CREATE TABLE IF NOT EXISTS elt.package_config_foreach_data_flow (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  package_qualifier NVARCHAR(256) NULL,
  foreach_connection NVARCHAR(128) NULL,
  foreach_query_expr LONGTEXT NULL,
  src_connection NVARCHAR(128) NULL,
  src_query_expr LONGTEXT NULL,
  dst_connection NVARCHAR(128) NULL,
  dst_schema NVARCHAR(128) NULL,
  dst_table NVARCHAR(128) NULL,
  dst_truncate BOOLEAN NOT NULL DEFAULT 0,
  keep_identity BOOLEAN NOT NULL DEFAULT 0,
  use_bulk_copy BOOLEAN NOT NULL DEFAULT 0,
  batch_size INT NULL
);

CREATE TABLE IF NOT EXISTS elt.package_config_execute_sql (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  connection_manager NVARCHAR(128) NULL,
  package_qualifier NVARCHAR(256) NULL,
  query LONGTEXT NULL,
  is_expression BOOLEAN NOT NULL DEFAULT 0,
  return_row_count BOOLEAN NOT NULL DEFAULT 0,
  package_source_control NVARCHAR(256) NULL
);

CREATE TABLE IF NOT EXISTS elt.package_config_foreach_execute_sql (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  package_qualifier NVARCHAR(256) NULL,
  query_connection NVARCHAR(128) NULL,
  query LONGTEXT NULL,
  is_expression BOOLEAN NOT NULL DEFAULT 0,
  foreach_connection NVARCHAR(128) NULL,
  foreach_query_expr LONGTEXT NULL,
  return_row_count BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS elt.package_config_execute_process (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  package_qualifier NVARCHAR(256) NULL,
  executable_expr LONGTEXT NULL,
  arguments_expr LONGTEXT NULL,
  working_directory NVARCHAR(1024) NULL,
  place_values_in_ELT_Data BOOLEAN NOT NULL DEFAULT 0,
  package_source_control NVARCHAR(256) NULL,
  source_query LONGTEXT NULL,
  comment LONGTEXT NULL
);

CREATE TABLE IF NOT EXISTS elt.package_config_execute_process_variable (
  package_name NVARCHAR(336) NOT NULL,
  name NVARCHAR(128) NOT NULL,
  variable_value LONGTEXT NULL,
  variable_reference NVARCHAR(150) AS (CONCAT('@[User::', name, ']')) VIRTUAL,
  evaluate_as_expression BOOLEAN NOT NULL DEFAULT 0,
  PRIMARY KEY (package_name, name),
  -- A package's variables go with it when it is deleted or renamed.
  FOREIGN KEY (package_name) REFERENCES elt.package_config_execute_process (package_name) ON DELETE CASCADE ON UPDATE CASCADE
);

CREATE OR REPLACE VIEW elt.vw_packages AS
  SELECT package_name FROM elt.package_config_data_flow
  UNION SELECT package_name FROM elt.package_config_foreach_data_flow
  UNION SELECT package_name FROM elt.package_config_execute_sql
  UNION SELECT package_name FROM elt.package_config_foreach_execute_sql
  UNION SELECT package_name FROM elt.package_config_execute_process;

-- ---------------------------------------------------------------- code-generator configurations
CREATE TABLE IF NOT EXISTS elt.added_dim_column_names (
  added_dim_column_names_tag NVARCHAR(128) NOT NULL PRIMARY KEY,
  row_is_current NVARCHAR(128) NULL,
  row_effective_date NVARCHAR(128) NULL,
  row_expiration_date NVARCHAR(128) NULL,
  row_insert_date NVARCHAR(128) NULL,
  row_update_date NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS elt.dim_table_merge_config (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  stg_server NVARCHAR(256) NOT NULL,
  stg_database NVARCHAR(256) NULL,
  stg_schema NVARCHAR(128) NULL,
  dst_schema NVARCHAR(128) NULL,
  stg_table NVARCHAR(128) NULL,
  dst_table NVARCHAR(128) NULL,
  stg_database_param_name NVARCHAR(150) NULL,
  dst_database_param_name NVARCHAR(150) NULL,
  added_dim_column_names_tag NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS elt.fact_table_merge_config (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  stg_server NVARCHAR(256) NOT NULL,
  stg_database NVARCHAR(256) NULL,
  dst_database NVARCHAR(256) NULL,
  stg_schema NVARCHAR(128) NULL,
  dst_schema NVARCHAR(128) NULL,
  stg_table NVARCHAR(128) NULL,
  dst_table NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS elt.fact_table_partition_config (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  partition_scheme NVARCHAR(128) NOT NULL,
  partition_function NVARCHAR(128) NULL,
  days_ahead INT NOT NULL DEFAULT 0,
  day_partitions INT NOT NULL DEFAULT 0,
  month_partitions INT NOT NULL DEFAULT 0,
  quarter_partitions INT NOT NULL DEFAULT 0,
  year_partitions INT NOT NULL DEFAULT 0,
  switch_in_schema_name NVARCHAR(128) NULL,
  switch_in_table_name NVARCHAR(128) NULL,
  truncate_switch_in_table BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS elt.fact_table_switch_config (
  package_name NVARCHAR(336) NOT NULL PRIMARY KEY,
  src_schema_name NVARCHAR(128) NOT NULL,
  src_table_name NVARCHAR(128) NULL,
  dst_schema_name NVARCHAR(128) NULL,
  dst_table_name NVARCHAR(128) NULL,
  out_schema_name NVARCHAR(128) NULL,
  out_table_name NVARCHAR(128) NULL,
  switch_option INT NOT NULL DEFAULT 0,
  project_parameter NVARCHAR(150) NULL
);

-- ---------------------------------------------------------------- project rules
CREATE TABLE IF NOT EXISTS elt.project_rule (
  rule_id CHAR(36) NOT NULL PRIMARY KEY,
  `rule` NVARCHAR(256) NOT NULL,
  rule_qualifier NVARCHAR(256) NULL
);
INSERT IGNORE INTO elt.project_rule VALUES
  ('5b0c3c52-6f0e-4c1a-9a43-1d6f0c2a7e01', 'Wait for all reference projects', 'Every reference project has completed'),
  ('5b0c3c52-6f0e-4c1a-9a43-1d6f0c2a7e02', 'Wait for any reference project', 'At least one reference project has completed'),
  ('5b0c3c52-6f0e-4c1a-9a43-1d6f0c2a7e03', 'Limit runs', 'At most the rule quantity of runs per rule date part');

CREATE TABLE IF NOT EXISTS elt.project_rule_constraints (
  id CHAR(36) NOT NULL PRIMARY KEY,
  rule_id CHAR(36) NOT NULL,
  project_id INT NOT NULL,
  wait_time_quantity INT NOT NULL DEFAULT 0,
  wait_time_unit NVARCHAR(32) NULL,
  referenced_projects LONGTEXT NULL,
  rule_quantity INT NULL,
  rule_date_part NVARCHAR(32) NULL
);

-- ---------------------------------------------------------------- metadata catalogue (read only here)
CREATE TABLE IF NOT EXISTS meta.dim_server (
  server_name NVARCHAR(256) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS meta.dim_database (
  server_name NVARCHAR(256) NOT NULL,
  database_name NVARCHAR(256) NOT NULL,
  PRIMARY KEY (server_name, database_name)
);
CREATE TABLE IF NOT EXISTS meta.dim_table (
  server_name NVARCHAR(256) NOT NULL,
  database_name NVARCHAR(256) NOT NULL,
  table_schema NVARCHAR(128) NOT NULL,
  table_name NVARCHAR(128) NOT NULL,
  PRIMARY KEY (server_name, database_name, table_schema, table_name)
);

-- ---------------------------------------------------------------- dbo: error log and runtime jobs
CREATE TABLE IF NOT EXISTS dbo.application_error_log (
  log_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  log_message LONGTEXT NOT NULL,
  inner_exception LONGTEXT NULL,
  source LONGTEXT NULL,
  stack_trace LONGTEXT NULL,
  log_date DATE NOT NULL
);

CREATE TABLE IF NOT EXISTS dbo.job (
  job_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  job_name NVARCHAR(256) NOT NULL,
  enabled CHAR(1) NOT NULL DEFAULT 'Y',
  description LONGTEXT NULL,
  created_by NVARCHAR(128) NULL,
  created_datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS dbo.job_step (
  job_id INT NOT NULL,
  step_id INT NOT NULL,
  step_name NVARCHAR(256) NULL,
  executable NVARCHAR(256) NULL,
  parameters LONGTEXT NULL,
  run_in_directory NVARCHAR(1024) NULL,
  escape_backslashes_in_command CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (job_id, step_id)
);

DELIMITER //

-- ================================================================ internal helpers
-- Links a package to a project, as the last in its run order, unless it is linked already.
CREATE OR REPLACE PROCEDURE elt.link_package(IN p_project_id INT, IN p_package_name NVARCHAR(336))
BEGIN
  IF p_project_id <> 0 AND NOT EXISTS (SELECT 1 FROM elt.project_package WHERE project_id = p_project_id AND package_name = p_package_name) THEN
    INSERT INTO elt.project_package (project_id, package_name, sequence_number)
    SELECT p_project_id, p_package_name, COALESCE(MAX(sequence_number), 0) + 1 FROM elt.project_package WHERE project_id = p_project_id;
  END IF;
END //

-- A package renamed keeps its links, history and generator configurations.
CREATE OR REPLACE PROCEDURE elt.rename_package(IN p_old NVARCHAR(336), IN p_new NVARCHAR(336))
BEGIN
  IF p_old <> p_new THEN
    UPDATE elt.project_package SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.query_history SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.dim_table_merge_config SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.fact_table_merge_config SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.fact_table_partition_config SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.fact_table_switch_config SET package_name = p_new WHERE package_name = p_old;
    UPDATE elt.package_config_execute_process_variable SET package_name = p_new WHERE package_name = p_old;
  END IF;
END //

-- Creates or updates a plain parameter and links it to the project.
CREATE OR REPLACE PROCEDURE elt.put_parameter(IN p_name NVARCHAR(128), IN p_value LONGTEXT, IN p_project_id INT)
BEGIN
  INSERT INTO elt.parameter (parameter_name, parameter_value, parameter_type, key_vault_name)
  VALUES (p_name, p_value, 'String', '')
  ON DUPLICATE KEY UPDATE parameter_value = p_value;
  IF p_project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_parameter (project_id, parameter_name) VALUES (p_project_id, p_name);
  END IF;
END //

-- ================================================================ projects
CREATE OR REPLACE PROCEDURE elt.`Save Project`(IN project_name NVARCHAR(128), IN template_group NVARCHAR(128), IN project_id INT)
BEGIN
  IF project_id = 0 THEN
    INSERT INTO elt.project (project_name, build_template_group) VALUES (project_name, template_group);
    SELECT CAST(LAST_INSERT_ID() AS INT) AS project_id;
  ELSE
    UPDATE elt.project p SET p.project_name = project_name, p.build_template_group = template_group WHERE p.project_id = project_id;
    SELECT project_id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Delete Project`(IN project_name NVARCHAR(128))
BEGIN
  DECLARE v_id INT;
  SELECT p.project_id INTO v_id FROM elt.project p WHERE p.project_name = project_name;
  DELETE FROM elt.project_package WHERE project_id = v_id;
  DELETE FROM elt.project_parameter WHERE project_id = v_id;
  DELETE FROM elt.project_environment WHERE project_id = v_id;
  DELETE FROM elt.project_oledb_connection WHERE project_id = v_id;
  DELETE FROM elt.project_smtp_connection WHERE project_id = v_id;
  DELETE FROM elt.project_rule_constraints WHERE project_id = v_id;
  DELETE FROM elt.query_history WHERE project_id = v_id;
  DELETE FROM elt.project WHERE project_id = v_id;
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Project`(IN project_id INT, IN project_name NVARCHAR(128))
BEGIN
  DECLARE v_new INT;
  INSERT INTO elt.project (project_name, build_template_group)
  SELECT project_name, p.build_template_group FROM elt.project p WHERE p.project_id = project_id;
  SET v_new = LAST_INSERT_ID();
  INSERT INTO elt.project_package (project_id, package_name, sequence_number, parallel_executions)
  SELECT v_new, l.package_name, l.sequence_number, l.parallel_executions FROM elt.project_package l WHERE l.project_id = project_id;
  INSERT INTO elt.project_parameter SELECT v_new, l.parameter_name FROM elt.project_parameter l WHERE l.project_id = project_id;
  INSERT INTO elt.project_environment SELECT v_new, l.environment_name FROM elt.project_environment l WHERE l.project_id = project_id;
  INSERT INTO elt.project_oledb_connection SELECT v_new, l.connection_name FROM elt.project_oledb_connection l WHERE l.project_id = project_id;
  INSERT INTO elt.project_smtp_connection SELECT v_new, l.connection_name FROM elt.project_smtp_connection l WHERE l.project_id = project_id;
  INSERT INTO elt.project_rule_constraints (id, rule_id, project_id, wait_time_quantity, wait_time_unit, referenced_projects, rule_quantity, rule_date_part)
  SELECT UUID(), c.rule_id, v_new, c.wait_time_quantity, c.wait_time_unit, c.referenced_projects, c.rule_quantity, c.rule_date_part
  FROM elt.project_rule_constraints c WHERE c.project_id = project_id;
END //

-- type is an ArgumentTypeEnum name, direction an ArgumentDirectionEnum name.
CREATE OR REPLACE PROCEDURE elt.`Move Arguments`(IN project_id INT, IN type NVARCHAR(32), IN direction NVARCHAR(32), IN name NVARCHAR(336))
BEGIN
  IF direction = 'In_Project' THEN
    CASE type
      WHEN 'OleDb' THEN INSERT IGNORE INTO elt.project_oledb_connection VALUES (project_id, name);
      WHEN 'SMTP' THEN INSERT IGNORE INTO elt.project_smtp_connection VALUES (project_id, name);
      WHEN 'Parameter' THEN INSERT IGNORE INTO elt.project_parameter VALUES (project_id, name);
      WHEN 'Environemnt' THEN INSERT IGNORE INTO elt.project_environment VALUES (project_id, name);
      WHEN 'Package' THEN CALL elt.link_package(project_id, name);
    END CASE;
  ELSE
    CASE type
      WHEN 'OleDb' THEN DELETE l FROM elt.project_oledb_connection l WHERE l.project_id = project_id AND l.connection_name = name;
      WHEN 'SMTP' THEN DELETE l FROM elt.project_smtp_connection l WHERE l.project_id = project_id AND l.connection_name = name;
      WHEN 'Parameter' THEN DELETE l FROM elt.project_parameter l WHERE l.project_id = project_id AND l.parameter_name = name;
      WHEN 'Environemnt' THEN DELETE l FROM elt.project_environment l WHERE l.project_id = project_id AND l.environment_name = name;
      WHEN 'Package' THEN DELETE l FROM elt.project_package l WHERE l.project_id = project_id AND l.package_name = name;
    END CASE;
  END IF;
END //

-- ================================================================ project rules
CREATE OR REPLACE PROCEDURE elt.`Save Project Rule`(IN constraint_id CHAR(36), IN wait_time_quantity INT, IN wait_time_unit NVARCHAR(32),
  IN project_id INT, IN rule_id CHAR(36), IN referenced_projects LONGTEXT, IN rule_quantity INT, IN rule_date_part NVARCHAR(32))
BEGIN
  IF constraint_id = '00000000-0000-0000-0000-000000000000' THEN
    INSERT INTO elt.project_rule_constraints (id, rule_id, project_id, wait_time_quantity, wait_time_unit, referenced_projects, rule_quantity, rule_date_part)
    VALUES (UUID(), rule_id, project_id, wait_time_quantity, wait_time_unit, referenced_projects, rule_quantity, rule_date_part);
  ELSE
    UPDATE elt.project_rule_constraints c
    SET c.rule_id = rule_id, c.project_id = project_id, c.wait_time_quantity = wait_time_quantity, c.wait_time_unit = wait_time_unit,
        c.referenced_projects = referenced_projects, c.rule_quantity = rule_quantity, c.rule_date_part = rule_date_part
    WHERE c.id = constraint_id;
  END IF;
  SELECT CAST(ROW_COUNT() AS INT) AS saved;
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Project Rule`(IN project_id INT, IN constraint_id CHAR(36))
BEGIN
  INSERT INTO elt.project_rule_constraints (id, rule_id, project_id, wait_time_quantity, wait_time_unit, referenced_projects, rule_quantity, rule_date_part)
  SELECT UUID(), c.rule_id, project_id, c.wait_time_quantity, c.wait_time_unit, c.referenced_projects, c.rule_quantity, c.rule_date_part
  FROM elt.project_rule_constraints c WHERE c.id = constraint_id;
END //

-- ================================================================ parameters
CREATE OR REPLACE PROCEDURE elt.`Save Parameter`(IN parameter_name NVARCHAR(128), IN parameter_type NVARCHAR(32), IN parameter_value LONGTEXT,
  IN key_vault_name NVARCHAR(128), IN project_id INT, IN is_sensitive INT)
BEGIN
  INSERT INTO elt.parameter (parameter_name, parameter_value, parameter_type, key_vault_name, is_sensitive)
  VALUES (parameter_name, parameter_value, COALESCE(parameter_type, 'String'), key_vault_name, is_sensitive)
  ON DUPLICATE KEY UPDATE parameter_value = VALUES(parameter_value), parameter_type = VALUES(parameter_type),
    key_vault_name = VALUES(key_vault_name), is_sensitive = VALUES(is_sensitive);
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_parameter VALUES (project_id, parameter_name);
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Parameter`(IN old_parameter_name NVARCHAR(128), IN parameter_name NVARCHAR(128), IN project_id INT)
BEGIN
  INSERT INTO elt.parameter (parameter_name, parameter_value, parameter_type, key_vault_name, is_sensitive)
  SELECT parameter_name, p.parameter_value, p.parameter_type, p.key_vault_name, p.is_sensitive FROM elt.parameter p WHERE p.parameter_name = old_parameter_name;
  INSERT INTO elt.environment_parameter (environment_name, parameter_name, parameter_value, key_vault_name)
  SELECT e.environment_name, parameter_name, e.parameter_value, e.key_vault_name FROM elt.environment_parameter e WHERE e.parameter_name = old_parameter_name;
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_parameter VALUES (project_id, parameter_name);
  END IF;
END //

-- ================================================================ environments
CREATE OR REPLACE PROCEDURE elt.`Save Environment`(IN environment_name NVARCHAR(32), IN build_template_group NVARCHAR(128), IN project_id INT)
BEGIN
  INSERT INTO elt.environment VALUES (environment_name, build_template_group)
  ON DUPLICATE KEY UPDATE build_template_group = VALUES(build_template_group);
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_environment VALUES (project_id, environment_name);
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Environment`(IN old_environment_name NVARCHAR(32), IN environment_name NVARCHAR(32),
  IN build_template_group NVARCHAR(128), IN project_id INT)
BEGIN
  INSERT INTO elt.environment VALUES (environment_name, build_template_group);
  INSERT INTO elt.environment_parameter (environment_name, parameter_name, parameter_value, key_vault_name)
  SELECT environment_name, e.parameter_name, e.parameter_value, e.key_vault_name FROM elt.environment_parameter e WHERE e.environment_name = old_environment_name;
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_environment VALUES (project_id, environment_name);
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Save Environment Parameter`(IN environment_name NVARCHAR(32), IN parameter_name NVARCHAR(128),
  IN parameter_value LONGTEXT, IN key_vault_name NVARCHAR(128))
BEGIN
  INSERT INTO elt.environment_parameter VALUES (environment_name, parameter_name, parameter_value, key_vault_name)
  ON DUPLICATE KEY UPDATE parameter_value = VALUES(parameter_value), key_vault_name = VALUES(key_vault_name);
END //

-- ================================================================ connections
CREATE OR REPLACE PROCEDURE elt.`Check Connection Name`(IN connection_name NVARCHAR(128))
BEGIN
  SELECT (SELECT COUNT(*) FROM elt.oledb_connection c WHERE c.connection_name = connection_name)
       + (SELECT COUNT(*) FROM elt.smtp_connection c WHERE c.connection_name = connection_name) AS Column1;
END //

-- A data connection keeps its parts as the parameters <name>_Server, _Database, _Provider and,
-- when it has one, _ConnectString; its expression is built from them.
CREATE OR REPLACE PROCEDURE elt.`Save OleDB Connection`(IN connection_name NVARCHAR(128), IN server_name NVARCHAR(256), IN database_name NVARCHAR(256),
  IN provider NVARCHAR(256), IN custom_connect_string LONGTEXT, IN project_id INT)
BEGIN
  DECLARE v_expression LONGTEXT;
  SET v_expression = IF(COALESCE(custom_connect_string, '') <> '',
    CONCAT('@[$Project::', connection_name, '_ConnectString]'),
    CONCAT('Data Source=@[$Project::', connection_name, '_Server];Initial Catalog=@[$Project::', connection_name,
           '_Database];Provider=@[$Project::', connection_name, '_Provider];Integrated Security=SSPI;'));
  INSERT INTO elt.oledb_connection VALUES (connection_name, server_name, database_name, provider, custom_connect_string, v_expression)
  ON DUPLICATE KEY UPDATE server_name = VALUES(server_name), database_name = VALUES(database_name), provider = VALUES(provider),
    custom_connect_string = VALUES(custom_connect_string), connection_expression = VALUES(connection_expression);
  CALL elt.put_parameter(CONCAT(connection_name, '_Server'), server_name, project_id);
  CALL elt.put_parameter(CONCAT(connection_name, '_Database'), database_name, project_id);
  CALL elt.put_parameter(CONCAT(connection_name, '_Provider'), provider, project_id);
  IF COALESCE(custom_connect_string, '') <> '' OR EXISTS (SELECT 1 FROM elt.parameter WHERE parameter_name = CONCAT(connection_name, '_ConnectString')) THEN
    CALL elt.put_parameter(CONCAT(connection_name, '_ConnectString'), custom_connect_string, project_id);
  END IF;
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_oledb_connection VALUES (project_id, connection_name);
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Save SMTP Connection`(IN connection_name NVARCHAR(128), IN server_name NVARCHAR(256),
  IN username NVARCHAR(256), IN password NVARCHAR(256), IN project_id INT)
BEGIN
  INSERT INTO elt.smtp_connection VALUES (connection_name, server_name, CONCAT('@[$Project::', connection_name, '_ServerName]'), username, password)
  ON DUPLICATE KEY UPDATE server_name = VALUES(server_name), username = VALUES(username), password = VALUES(password);
  CALL elt.put_parameter(CONCAT(connection_name, '_ServerName'), server_name, project_id);
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_smtp_connection VALUES (project_id, connection_name);
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Connection`(IN old_connection_name NVARCHAR(128), IN connection_name NVARCHAR(128),
  IN connection_type NVARCHAR(16), IN project_id INT)
BEGIN
  IF connection_type = 'SMTP' THEN
    INSERT INTO elt.smtp_connection
    SELECT connection_name, c.server_name, CONCAT('@[$Project::', connection_name, '_ServerName]'), c.username, c.password
    FROM elt.smtp_connection c WHERE c.connection_name = old_connection_name;
    IF project_id <> 0 THEN INSERT IGNORE INTO elt.project_smtp_connection VALUES (project_id, connection_name); END IF;
  ELSE
    INSERT INTO elt.oledb_connection
    SELECT connection_name, c.server_name, c.database_name, c.provider, c.custom_connect_string,
           REPLACE(c.connection_expression, CONCAT('::', old_connection_name, '_'), CONCAT('::', connection_name, '_'))
    FROM elt.oledb_connection c WHERE c.connection_name = old_connection_name;
    IF project_id <> 0 THEN INSERT IGNORE INTO elt.project_oledb_connection VALUES (project_id, connection_name); END IF;
  END IF;
  -- The connection's parameters follow it under the new name.
  INSERT IGNORE INTO elt.parameter (parameter_name, parameter_value, parameter_type, key_vault_name, is_sensitive)
  SELECT CONCAT(connection_name, SUBSTRING(p.parameter_name, CHAR_LENGTH(old_connection_name) + 1)), p.parameter_value, p.parameter_type, p.key_vault_name, p.is_sensitive
  FROM elt.parameter p
  WHERE p.parameter_name IN (CONCAT(old_connection_name, '_Server'), CONCAT(old_connection_name, '_Database'), CONCAT(old_connection_name, '_Provider'),
                             CONCAT(old_connection_name, '_ConnectString'), CONCAT(old_connection_name, '_ServerName'));
  IF project_id <> 0 THEN
    INSERT IGNORE INTO elt.project_parameter
    SELECT project_id, p.parameter_name FROM elt.parameter p
    WHERE p.parameter_name IN (CONCAT(connection_name, '_Server'), CONCAT(connection_name, '_Database'), CONCAT(connection_name, '_Provider'),
                               CONCAT(connection_name, '_ConnectString'), CONCAT(connection_name, '_ServerName'));
  END IF;
END //

CREATE OR REPLACE PROCEDURE elt.`Delete Connection`(IN connection_name NVARCHAR(128), IN connection_type NVARCHAR(16), IN project_id INT)
BEGIN
  IF connection_type = 'SMTP' THEN
    DELETE c FROM elt.smtp_connection c WHERE c.connection_name = connection_name;
    DELETE c FROM elt.project_smtp_connection c WHERE c.connection_name = connection_name;
  ELSE
    DELETE c FROM elt.oledb_connection c WHERE c.connection_name = connection_name;
    DELETE c FROM elt.project_oledb_connection c WHERE c.connection_name = connection_name;
  END IF;
  DELETE p FROM elt.project_parameter p WHERE p.parameter_name IN (CONCAT(connection_name, '_Server'), CONCAT(connection_name, '_Database'),
    CONCAT(connection_name, '_Provider'), CONCAT(connection_name, '_ConnectString'), CONCAT(connection_name, '_ServerName'));
  DELETE p FROM elt.environment_parameter p WHERE p.parameter_name IN (CONCAT(connection_name, '_Server'), CONCAT(connection_name, '_Database'),
    CONCAT(connection_name, '_Provider'), CONCAT(connection_name, '_ConnectString'), CONCAT(connection_name, '_ServerName'));
  DELETE p FROM elt.parameter p WHERE p.parameter_name IN (CONCAT(connection_name, '_Server'), CONCAT(connection_name, '_Database'),
    CONCAT(connection_name, '_Provider'), CONCAT(connection_name, '_ConnectString'), CONCAT(connection_name, '_ServerName'));
END //

-- ================================================================ packages
CREATE OR REPLACE PROCEDURE elt.`Save Data Flow Package`(IN src_connection NVARCHAR(128), IN src_query LONGTEXT, IN is_expression INT,
  IN package_qualifier NVARCHAR(256), IN dst_connection NVARCHAR(128), IN dst_schema NVARCHAR(128), IN dst_table NVARCHAR(128),
  IN dst_truncate INT, IN keep_identity INT, IN package_name NVARCHAR(336), IN old_package_name NVARCHAR(336), IN project_id INT,
  IN use_bulk_copy BOOLEAN, IN batch_size INT)
BEGIN
  IF EXISTS (SELECT 1 FROM elt.package_config_data_flow p WHERE p.package_name = old_package_name) THEN
    UPDATE elt.package_config_data_flow p
    SET p.package_name = package_name, p.package_qualifier = package_qualifier, p.src_connection = src_connection, p.src_query = src_query,
        p.is_expression = is_expression, p.dst_connection = dst_connection, p.dst_schema = dst_schema, p.dst_table = dst_table,
        p.dst_truncate = dst_truncate, p.keep_identity = keep_identity, p.use_bulk_copy = use_bulk_copy, p.batch_size = batch_size
    WHERE p.package_name = old_package_name;
    CALL elt.rename_package(old_package_name, package_name);
  ELSE
    INSERT INTO elt.package_config_data_flow (package_name, package_qualifier, src_connection, src_query, is_expression, dst_connection,
      dst_schema, dst_table, dst_truncate, keep_identity, use_bulk_copy, batch_size)
    VALUES (package_name, package_qualifier, src_connection, src_query, is_expression, dst_connection, dst_schema, dst_table,
      dst_truncate, keep_identity, use_bulk_copy, batch_size);
  END IF;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Save Foreach Data Flow Package`(IN foreach_connection NVARCHAR(128), IN src_connection NVARCHAR(128),
  IN foreach_query LONGTEXT, IN src_query LONGTEXT, IN package_qualifier NVARCHAR(256), IN dst_connection NVARCHAR(128),
  IN dst_schema NVARCHAR(128), IN dst_table NVARCHAR(128), IN dst_truncate INT, IN keep_identity INT, IN package_name NVARCHAR(336),
  IN old_package_name NVARCHAR(336), IN project_id INT, IN use_bulk_copy BOOLEAN, IN batch_size INT)
BEGIN
  IF EXISTS (SELECT 1 FROM elt.package_config_foreach_data_flow p WHERE p.package_name = old_package_name) THEN
    UPDATE elt.package_config_foreach_data_flow p
    SET p.package_name = package_name, p.package_qualifier = package_qualifier, p.foreach_connection = foreach_connection,
        p.foreach_query_expr = foreach_query, p.src_connection = src_connection, p.src_query_expr = src_query,
        p.dst_connection = dst_connection, p.dst_schema = dst_schema, p.dst_table = dst_table, p.dst_truncate = dst_truncate,
        p.keep_identity = keep_identity, p.use_bulk_copy = use_bulk_copy, p.batch_size = batch_size
    WHERE p.package_name = old_package_name;
    CALL elt.rename_package(old_package_name, package_name);
  ELSE
    INSERT INTO elt.package_config_foreach_data_flow VALUES (package_name, package_qualifier, foreach_connection, foreach_query,
      src_connection, src_query, dst_connection, dst_schema, dst_table, dst_truncate, keep_identity, use_bulk_copy, batch_size);
  END IF;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Save Execute SQL Package`(IN connection_manager NVARCHAR(128), IN query LONGTEXT,
  IN package_qualifier NVARCHAR(256), IN old_package_name NVARCHAR(336), IN project_id INT, IN package_name NVARCHAR(336),
  IN is_expression BOOLEAN, IN return_row_count BOOLEAN)
BEGIN
  IF EXISTS (SELECT 1 FROM elt.package_config_execute_sql p WHERE p.package_name = old_package_name) THEN
    UPDATE elt.package_config_execute_sql p
    SET p.package_name = package_name, p.connection_manager = connection_manager, p.package_qualifier = package_qualifier,
        p.query = query, p.is_expression = is_expression, p.return_row_count = return_row_count
    WHERE p.package_name = old_package_name;
    CALL elt.rename_package(old_package_name, package_name);
  ELSE
    INSERT INTO elt.package_config_execute_sql (package_name, connection_manager, package_qualifier, query, is_expression, return_row_count)
    VALUES (package_name, connection_manager, package_qualifier, query, is_expression, return_row_count);
  END IF;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Execute SQL Package`(IN connection_manager NVARCHAR(128), IN query LONGTEXT,
  IN package_qualifier NVARCHAR(256), IN project_id INT, IN package_name NVARCHAR(336), IN is_expression BOOLEAN, IN return_row_count BOOLEAN)
BEGIN
  INSERT INTO elt.package_config_execute_sql (package_name, connection_manager, package_qualifier, query, is_expression, return_row_count)
  VALUES (package_name, connection_manager, package_qualifier, query, is_expression, return_row_count);
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Save Foreach Execute SQL Package`(IN foreach_connection NVARCHAR(128), IN src_connection NVARCHAR(128),
  IN foreach_query LONGTEXT, IN src_query LONGTEXT, IN package_qualifier NVARCHAR(256), IN is_expression INT, IN return_row_count INT,
  IN old_package_name NVARCHAR(336), IN package_name NVARCHAR(336), IN project_id INT)
BEGIN
  IF EXISTS (SELECT 1 FROM elt.package_config_foreach_execute_sql p WHERE p.package_name = old_package_name) THEN
    UPDATE elt.package_config_foreach_execute_sql p
    SET p.package_name = package_name, p.package_qualifier = package_qualifier, p.query_connection = src_connection, p.query = src_query,
        p.is_expression = is_expression, p.foreach_connection = foreach_connection, p.foreach_query_expr = foreach_query,
        p.return_row_count = return_row_count
    WHERE p.package_name = old_package_name;
    CALL elt.rename_package(old_package_name, package_name);
  ELSE
    INSERT INTO elt.package_config_foreach_execute_sql VALUES (package_name, package_qualifier, src_connection, src_query, is_expression,
      foreach_connection, foreach_query, return_row_count);
  END IF;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Save Execute Process Package`(IN package_qualifier NVARCHAR(256), IN executable_expr LONGTEXT,
  IN arguments_expr LONGTEXT, IN working_directory NVARCHAR(1024), IN place_values_in_ELT_Data BOOLEAN, IN package_name NVARCHAR(336),
  IN old_package_name NVARCHAR(336), IN project_id INT, IN comment LONGTEXT, IN source_query LONGTEXT)
BEGIN
  IF EXISTS (SELECT 1 FROM elt.package_config_execute_process p WHERE p.package_name = old_package_name) THEN
    UPDATE elt.package_config_execute_process p
    SET p.package_name = package_name, p.package_qualifier = package_qualifier, p.executable_expr = executable_expr,
        p.arguments_expr = arguments_expr, p.working_directory = working_directory, p.place_values_in_ELT_Data = place_values_in_ELT_Data,
        p.comment = comment, p.source_query = source_query
    WHERE p.package_name = old_package_name;
    CALL elt.rename_package(old_package_name, package_name);
  ELSE
    INSERT INTO elt.package_config_execute_process (package_name, package_qualifier, executable_expr, arguments_expr, working_directory,
      place_values_in_ELT_Data, source_query, comment)
    VALUES (package_name, package_qualifier, executable_expr, arguments_expr, working_directory, place_values_in_ELT_Data, source_query, comment);
  END IF;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Clone Execute Process Package`(IN package_qualifier NVARCHAR(256), IN executable_expr LONGTEXT,
  IN arguments_expr LONGTEXT, IN working_directory NVARCHAR(1024), IN place_values_in_ELT_Data BOOLEAN, IN package_name NVARCHAR(336),
  IN old_package_name NVARCHAR(336), IN project_id INT)
BEGIN
  INSERT INTO elt.package_config_execute_process (package_name, package_qualifier, executable_expr, arguments_expr, working_directory,
    place_values_in_ELT_Data, source_query, comment)
  SELECT package_name, package_qualifier, executable_expr, arguments_expr, working_directory, place_values_in_ELT_Data,
    (SELECT p.source_query FROM elt.package_config_execute_process p WHERE p.package_name = old_package_name), '';
  INSERT INTO elt.package_config_execute_process_variable (package_name, name, variable_value, evaluate_as_expression)
  SELECT package_name, v.name, v.variable_value, v.evaluate_as_expression
  FROM elt.package_config_execute_process_variable v WHERE v.package_name = old_package_name;
  CALL elt.link_package(project_id, package_name);
END //

CREATE OR REPLACE PROCEDURE elt.`Save Execute Process Variable`(IN package_name NVARCHAR(336), IN name NVARCHAR(128),
  IN evaluate_as_expression BOOLEAN, IN variable_value LONGTEXT)
BEGIN
  INSERT INTO elt.package_config_execute_process_variable (package_name, name, variable_value, evaluate_as_expression)
  VALUES (package_name, name, variable_value, evaluate_as_expression)
  ON DUPLICATE KEY UPDATE variable_value = VALUES(variable_value), evaluate_as_expression = VALUES(evaluate_as_expression);
END //

-- ================================================================ code generators
CREATE OR REPLACE PROCEDURE elt.`Save Added Column Naming`(IN added_dim_column_names_tag NVARCHAR(128), IN row_is_current NVARCHAR(128),
  IN row_effective_date NVARCHAR(128), IN row_expiration_date NVARCHAR(128), IN row_insert_date NVARCHAR(128), IN row_update_date NVARCHAR(128))
BEGIN
  INSERT INTO elt.added_dim_column_names VALUES (added_dim_column_names_tag, row_is_current, row_effective_date, row_expiration_date,
    row_insert_date, row_update_date)
  ON DUPLICATE KEY UPDATE row_is_current = VALUES(row_is_current), row_effective_date = VALUES(row_effective_date),
    row_expiration_date = VALUES(row_expiration_date), row_insert_date = VALUES(row_insert_date), row_update_date = VALUES(row_update_date);
END //

-- Each Save … Config keeps the configuration and returns the statement the package runs. A
-- database parameter (@[$Project::<connection>_Database]) is resolved by the runtime.
CREATE OR REPLACE FUNCTION elt.object_name(db NVARCHAR(256), sch NVARCHAR(128), tbl NVARCHAR(128)) RETURNS LONGTEXT DETERMINISTIC
  RETURN CONCAT(IF(COALESCE(db, '') = '', '', IF(db LIKE '@[$%', CONCAT(db, '.'), CONCAT('[', db, '].'))), '[', COALESCE(sch, 'dbo'), '].[', COALESCE(tbl, ''), ']');

-- Dimension load: the current rows are expired and the staged rows become the current ones.
CREATE OR REPLACE PROCEDURE elt.`Save Dim Table Merge Config`(IN stg_server NVARCHAR(256), IN stg_database NVARCHAR(256),
  IN stg_schema NVARCHAR(128), IN dst_schema NVARCHAR(128), IN stg_table NVARCHAR(128), IN dst_table NVARCHAR(128),
  IN stg_database_param_name NVARCHAR(150), IN dst_database_param_name NVARCHAR(150), IN package_name NVARCHAR(336),
  IN added_dim_column_names_tag NVARCHAR(128))
BEGIN
  DECLARE v_current, v_effective, v_expiration, v_insert, v_update NVARCHAR(128);
  DECLARE v_dst, v_stg LONGTEXT;
  REPLACE INTO elt.dim_table_merge_config VALUES (package_name, stg_server, stg_database, stg_schema, dst_schema, stg_table, dst_table,
    stg_database_param_name, dst_database_param_name, added_dim_column_names_tag);
  SELECT COALESCE(n.row_is_current, 'row_is_current'), COALESCE(n.row_effective_date, 'row_effective_date'),
         COALESCE(n.row_expiration_date, 'row_expiration_date'), COALESCE(n.row_insert_date, 'row_insert_date'),
         COALESCE(n.row_update_date, 'row_update_date')
  INTO v_current, v_effective, v_expiration, v_insert, v_update
  FROM (SELECT 1) one LEFT JOIN elt.added_dim_column_names n ON n.added_dim_column_names_tag = added_dim_column_names_tag;
  SET v_dst = elt.object_name(dst_database_param_name, dst_schema, dst_table);
  SET v_stg = elt.object_name(COALESCE(NULLIF(stg_database_param_name, ''), stg_database), stg_schema, stg_table);
  SELECT CONCAT(
    'UPDATE ', v_dst, ' SET [', v_current, '] = 0, [', v_expiration, '] = GETDATE(), [', v_update, '] = GETDATE() WHERE [', v_current, '] = 1;', '\r\n',
    'INSERT INTO ', v_dst, '\r\n',
    'SELECT s.*, 1, GETDATE(), NULL, GETDATE(), NULL FROM ', v_stg, ' s;') AS merge_query;
END //

-- Fact load: the staged rows are appended.
CREATE OR REPLACE PROCEDURE elt.`Save Fact Table Merge Config`(IN stg_server NVARCHAR(256), IN stg_database NVARCHAR(256),
  IN dst_database NVARCHAR(256), IN stg_schema NVARCHAR(128), IN dst_schema NVARCHAR(128), IN stg_table NVARCHAR(128),
  IN dst_table NVARCHAR(128), IN package_name NVARCHAR(336))
BEGIN
  REPLACE INTO elt.fact_table_merge_config VALUES (package_name, stg_server, stg_database, dst_database, stg_schema, dst_schema, stg_table, dst_table);
  SELECT CONCAT('INSERT INTO ', elt.object_name(dst_database, dst_schema, dst_table), '\r\n',
    'SELECT * FROM ', elt.object_name(stg_database, stg_schema, stg_table), ';') AS merge_query;
END //

-- Partition maintenance: a new boundary days_ahead days from today, after an optional truncate of
-- the switch-in table.
CREATE OR REPLACE PROCEDURE elt.`Save Fact Table Partition Config`(IN partition_scheme NVARCHAR(128), IN partition_function NVARCHAR(128),
  IN days_ahead INT, IN day_partitions INT, IN month_partitions INT, IN quarter_partitions INT, IN year_partitions INT,
  IN switch_in_schema_name NVARCHAR(128), IN switch_in_table_name NVARCHAR(128), IN truncate_switch_in_table BOOLEAN, IN package_name NVARCHAR(336))
BEGIN
  REPLACE INTO elt.fact_table_partition_config VALUES (package_name, partition_scheme, partition_function, days_ahead, day_partitions,
    month_partitions, quarter_partitions, year_partitions, switch_in_schema_name, switch_in_table_name, truncate_switch_in_table);
  SELECT CONCAT(
    IF(truncate_switch_in_table, CONCAT('TRUNCATE TABLE ', elt.object_name('', switch_in_schema_name, switch_in_table_name), ';', '\r\n'), ''),
    'ALTER PARTITION SCHEME [', COALESCE(partition_scheme, ''), '] NEXT USED [PRIMARY];', '\r\n',
    'ALTER PARTITION FUNCTION [', COALESCE(partition_function, ''), ']() SPLIT RANGE (DATEADD(day, ', COALESCE(days_ahead, 0), ', CAST(GETDATE() AS date)));', '\r\n',
    '-- keep ', COALESCE(day_partitions, 0), ' day, ', COALESCE(month_partitions, 0), ' month, ', COALESCE(quarter_partitions, 0), ' quarter and ',
    COALESCE(year_partitions, 0), ' year partitions') AS merge_query;
END //

-- Partition switch: the destination's partition goes out, the source's rows come in.
CREATE OR REPLACE PROCEDURE elt.`Save Fact Table Switch Config`(IN src_schema_name NVARCHAR(128), IN src_table_name NVARCHAR(128),
  IN dst_schema_name NVARCHAR(128), IN dst_table_name NVARCHAR(128), IN out_schema_name NVARCHAR(128), IN out_table_name NVARCHAR(128),
  IN package_name NVARCHAR(336), IN switch_option INT, IN project_parameter NVARCHAR(150))
BEGIN
  DECLARE v_partition LONGTEXT DEFAULT COALESCE(NULLIF(project_parameter, ''), switch_option, 1);
  REPLACE INTO elt.fact_table_switch_config VALUES (package_name, src_schema_name, src_table_name, dst_schema_name, dst_table_name,
    out_schema_name, out_table_name, switch_option, project_parameter);
  SELECT CONCAT(
    'ALTER TABLE ', elt.object_name('', dst_schema_name, dst_table_name), ' SWITCH PARTITION ', v_partition,
    ' TO ', elt.object_name('', out_schema_name, out_table_name), ';', '\r\n',
    'ALTER TABLE ', elt.object_name('', src_schema_name, src_table_name), ' SWITCH TO ', elt.object_name('', dst_schema_name, dst_table_name),
    ' PARTITION ', v_partition, ';') AS merge_query;
END //

-- ================================================================ dependencies (table-valued functions)
CREATE OR REPLACE PROCEDURE elt.`show projects which re-use package`(IN package_name NVARCHAR(336))
BEGIN
  SELECT p.project_id, p.project_name FROM elt.project_package pp JOIN elt.project p ON p.project_id = pp.project_id
  WHERE pp.package_name = package_name ORDER BY p.project_name;
END //

CREATE OR REPLACE PROCEDURE elt.`show projects using connection`(IN connection_name NVARCHAR(128))
BEGIN
  SELECT p.project_name FROM elt.project p
  WHERE p.project_id IN (SELECT l.project_id FROM elt.project_oledb_connection l WHERE l.connection_name = connection_name
                         UNION SELECT l.project_id FROM elt.project_smtp_connection l WHERE l.connection_name = connection_name)
  ORDER BY p.project_name;
END //

CREATE OR REPLACE PROCEDURE elt.`show packages using connection`(IN connection_name NVARCHAR(128))
BEGIN
  SELECT package_name FROM elt.package_config_data_flow WHERE connection_name IN (src_connection, dst_connection)
  UNION SELECT package_name FROM elt.package_config_foreach_data_flow WHERE connection_name IN (foreach_connection, src_connection, dst_connection)
  UNION SELECT package_name FROM elt.package_config_execute_sql WHERE connection_manager = connection_name
  UNION SELECT package_name FROM elt.package_config_foreach_execute_sql WHERE connection_name IN (foreach_connection, query_connection)
  ORDER BY package_name;
END //

CREATE OR REPLACE PROCEDURE elt.`show connections using environment`(IN environment_name NVARCHAR(32))
BEGIN
  SELECT DISTINCT c.connection_name FROM elt.oledb_connection c JOIN elt.environment_parameter e
    ON e.parameter_name IN (CONCAT(c.connection_name, '_Server'), CONCAT(c.connection_name, '_Database'),
                            CONCAT(c.connection_name, '_Provider'), CONCAT(c.connection_name, '_ConnectString'))
  WHERE e.environment_name = environment_name
  UNION SELECT c.connection_name FROM elt.smtp_connection c JOIN elt.environment_parameter e ON e.parameter_name = CONCAT(c.connection_name, '_ServerName')
  WHERE e.environment_name = environment_name;
END //

CREATE OR REPLACE PROCEDURE elt.`show projects using environment`(IN environment_name NVARCHAR(32))
BEGIN
  SELECT p.project_name FROM elt.project p JOIN elt.project_environment l ON l.project_id = p.project_id
  WHERE l.environment_name = environment_name ORDER BY p.project_name;
END //

CREATE OR REPLACE PROCEDURE elt.`show connections using parameter`(IN parameter_name NVARCHAR(128))
BEGIN
  SELECT c.connection_name FROM elt.oledb_connection c
  WHERE parameter_name IN (CONCAT(c.connection_name, '_Server'), CONCAT(c.connection_name, '_Database'),
                           CONCAT(c.connection_name, '_Provider'), CONCAT(c.connection_name, '_ConnectString'))
  UNION SELECT c.connection_name FROM elt.smtp_connection c WHERE parameter_name = CONCAT(c.connection_name, '_ServerName');
END //

CREATE OR REPLACE PROCEDURE elt.`show projects using parameter`(IN parameter_name NVARCHAR(128))
BEGIN
  SELECT p.project_name FROM elt.project p JOIN elt.project_parameter l ON l.project_id = p.project_id
  WHERE l.parameter_name = parameter_name ORDER BY p.project_name;
END //

-- ================================================================ scheduling
-- An Agent job, without a schedule, that runs the project with the runtime program.
CREATE OR REPLACE PROCEDURE elt.`Create SQL Agent Job`(IN runtime_executable NVARCHAR(256), IN runtime_directory NVARCHAR(1024),
  IN server_name NVARCHAR(256), IN database_name NVARCHAR(256), IN project_name NVARCHAR(128))
BEGIN
  DECLARE v_job NVARCHAR(128) DEFAULT CONCAT('ELT - ', project_name);
  CALL msdb.sp_add_job(v_job, CONCAT('Runs the ELT project ', project_name, '.'));
  CALL msdb.sp_add_jobstep(v_job, 'Run project', 'CmdExec',
    CONCAT('cd "', runtime_directory, '" && ', runtime_executable, ' -server "', server_name, '" -database "', database_name, '" -project "', project_name, '"'));
  CALL msdb.sp_add_jobserver(v_job, '(local)');
END //

-- ================================================================ runtime jobs
CREATE OR REPLACE PROCEDURE dbo.`Save Job`(IN job_id INT, IN job_name NVARCHAR(256), IN enabled CHAR(1), IN description LONGTEXT, IN created_by NVARCHAR(128))
BEGIN
  IF job_id = 0 THEN
    INSERT INTO dbo.job (job_name, enabled, description, created_by) VALUES (job_name, enabled, description, created_by);
    SELECT CAST(LAST_INSERT_ID() AS INT) AS job_id;
  ELSE
    UPDATE dbo.job j SET j.job_name = job_name, j.enabled = enabled, j.description = description WHERE j.job_id = job_id;
    SELECT job_id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE dbo.`Save Job Step`(IN job_id INT, IN step_id INT, IN step_name NVARCHAR(256), IN executable NVARCHAR(256),
  IN parameters LONGTEXT, IN run_in_directory NVARCHAR(1024), IN escape_backslashes_in_command CHAR(1))
BEGIN
  IF step_id = 0 THEN
    INSERT INTO dbo.job_step
    SELECT job_id, COALESCE(MAX(s.step_id), 0) + 1, step_name, executable, parameters, run_in_directory, escape_backslashes_in_command
    FROM dbo.job_step s WHERE s.job_id = job_id;
  ELSE
    UPDATE dbo.job_step s SET s.step_name = step_name, s.executable = executable, s.parameters = parameters,
      s.run_in_directory = run_in_directory, s.escape_backslashes_in_command = escape_backslashes_in_command
    WHERE s.job_id = job_id AND s.step_id = step_id;
  END IF;
END //

DELIMITER ;
