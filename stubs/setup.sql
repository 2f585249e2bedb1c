-- Part of the replacement for the HealthCare database on SQL Server: what its T-SQL takes for
-- granted and PostgreSQL lacks, loaded before db/HealthCare.sql.
CREATE SCHEMA dbo;
CREATE DOMAIN datetime AS timestamp(3);
CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql AS 'SELECT CAST(statement_timestamp() AS timestamp(3))';
