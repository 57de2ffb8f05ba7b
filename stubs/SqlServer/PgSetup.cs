// Stand-in for SQL Server, written for this project: what the stand-in creates in PostgreSQL on every start —
// domains named like SQL Server types (so declared types can be reported back), T-SQL functions, '+' on strings, and
// the collation tds_ci that the schema's text columns take (case-insensitive, as Chinese_PRC_CI_AS compares).
namespace SqlServerStandIn;

static class PgSetup
{
    /// <summary>
    /// Some functions here act unlike their SQL Server namesakes. dateadd turns a fractional number
    /// into an int by rounding, where SQL Server truncates, so 1.7 days adds 2 here and 1 there.
    /// dateadd and datediff take an unknown datepart as days, and datepart gives NULL for one,
    /// where SQL Server rejects it. datalength of text always counts two bytes a character, varchar
    /// included. week and weekday in datepart always count from Sunday, as under SET DATEFIRST 7.
    /// sysdatetime keeps microseconds, where SQL Server's datetime2 has 100 ns steps.
    /// </summary>
    public const string Sql = """
CREATE COLLATION IF NOT EXISTS tds_ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tinyint') THEN
    CREATE DOMAIN tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255); END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'uniqueidentifier') THEN
    CREATE DOMAIN uniqueidentifier AS uuid; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'datetime') THEN
    CREATE DOMAIN datetime AS timestamp(3); END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'smalldatetime') THEN
    CREATE DOMAIN smalldatetime AS timestamp(0); END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'xmltext') THEN
    CREATE DOMAIN xmltext AS text; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat); END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'bpchar'::regtype AND oprright = 'text'::regtype) THEN
    -- char(n) against a string parameter compares as char(n) (trailing blanks do not count), as in SQL Server
    CREATE FUNCTION tds_bpchar_eq(bpchar, text) RETURNS bool LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::bpchar';
    CREATE FUNCTION tds_bpchar_ne(bpchar, text) RETURNS bool LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::bpchar';
    CREATE FUNCTION tds_text_eq(text, bpchar) RETURNS bool LANGUAGE sql IMMUTABLE AS 'SELECT $1::bpchar = $2';
    CREATE FUNCTION tds_text_ne(text, bpchar) RETURNS bool LANGUAGE sql IMMUTABLE AS 'SELECT $1::bpchar <> $2';
    CREATE OPERATOR = (LEFTARG = bpchar, RIGHTARG = text, FUNCTION = tds_bpchar_eq);
    CREATE OPERATOR <> (LEFTARG = bpchar, RIGHTARG = text, FUNCTION = tds_bpchar_ne);
    CREATE OPERATOR = (LEFTARG = text, RIGHTARG = bpchar, FUNCTION = tds_text_eq);
    CREATE OPERATOR <> (LEFTARG = text, RIGHTARG = bpchar, FUNCTION = tds_text_ne);
  END IF;
END $$;

-- datetime keeps SQL Server's 1/300 s grid as whole milliseconds (what SqlClient reads and sends back), so that
-- optimistic concurrency checks find the rows that getdate() wrote
CREATE OR REPLACE FUNCTION tds_datetime(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT date_trunc('second', $1) + make_interval(secs => floor(round((extract(microseconds FROM $1)::numeric % 1000000)
         * 300 / 1000000) / 0.3 + 0.5) / 1000.0) $f$;
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql VOLATILE
  AS $f$ SELECT tds_datetime(clock_timestamp()::timestamp) $f$;
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql VOLATILE
  AS $f$ SELECT tds_datetime((clock_timestamp() AT TIME ZONE 'UTC')::timestamp) $f$;
CREATE OR REPLACE FUNCTION sysdatetime() RETURNS timestamp LANGUAGE sql VOLATILE
  AS $f$ SELECT clock_timestamp()::timestamp $f$;
CREATE OR REPLACE FUNCTION newid() RETURNS uuid LANGUAGE sql VOLATILE AS $f$ SELECT gen_random_uuid() $f$;
CREATE OR REPLACE FUNCTION len(text) RETURNS int LANGUAGE sql IMMUTABLE AS $f$ SELECT length(rtrim($1, ' ')) $f$;
CREATE OR REPLACE FUNCTION datalength(text) RETURNS int LANGUAGE sql IMMUTABLE AS $f$ SELECT 2 * length($1) $f$;
CREATE OR REPLACE FUNCTION datalength(bytea) RETURNS int LANGUAGE sql IMMUTABLE AS $f$ SELECT octet_length($1) $f$;
-- substring search does not take tds_ci: it searches the lower-cased text under the default collation
CREATE OR REPLACE FUNCTION charindex(text, text) RETURNS int LANGUAGE sql IMMUTABLE
  AS $f$ SELECT strpos(lower($2) COLLATE "default", lower($1)) $f$;
CREATE OR REPLACE FUNCTION charindex(text, text, int) RETURNS int LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $3 <= 1 THEN charindex($1, $2)
              WHEN charindex($1, substr($2, $3)) = 0 THEN 0 ELSE charindex($1, substr($2, $3)) + $3 - 1 END $f$;
CREATE OR REPLACE FUNCTION replicate(text, int) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT repeat($1, $2) $f$;
CREATE OR REPLACE FUNCTION space(int) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT repeat(' ', $1) $f$;
CREATE OR REPLACE FUNCTION round(float8, int) RETURNS float8 LANGUAGE sql IMMUTABLE AS $f$ SELECT round($1::numeric, $2)::float8 $f$;
CREATE OR REPLACE FUNCTION round(float8, int, int) RETURNS float8 LANGUAGE sql IMMUTABLE
  AS $f$ SELECT CASE WHEN $3 = 0 THEN round($1::numeric, $2)::float8 ELSE trunc($1::numeric, $2)::float8 END $f$;

CREATE OR REPLACE FUNCTION dateadd(text, float8, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT $3 + CASE $1
    WHEN 'year' THEN make_interval(years => $2::int) WHEN 'yy' THEN make_interval(years => $2::int)
    WHEN 'yyyy' THEN make_interval(years => $2::int)
    WHEN 'quarter' THEN make_interval(months => 3 * $2::int) WHEN 'qq' THEN make_interval(months => 3 * $2::int)
    WHEN 'q' THEN make_interval(months => 3 * $2::int)
    WHEN 'month' THEN make_interval(months => $2::int) WHEN 'mm' THEN make_interval(months => $2::int)
    WHEN 'm' THEN make_interval(months => $2::int)
    WHEN 'week' THEN make_interval(weeks => $2::int) WHEN 'wk' THEN make_interval(weeks => $2::int)
    WHEN 'ww' THEN make_interval(weeks => $2::int)
    WHEN 'hour' THEN make_interval(hours => $2::int) WHEN 'hh' THEN make_interval(hours => $2::int)
    WHEN 'minute' THEN make_interval(mins => $2::int) WHEN 'mi' THEN make_interval(mins => $2::int)
    WHEN 'n' THEN make_interval(mins => $2::int)
    WHEN 'second' THEN make_interval(secs => $2::int) WHEN 'ss' THEN make_interval(secs => $2::int)
    WHEN 's' THEN make_interval(secs => $2::int)
    WHEN 'millisecond' THEN make_interval(secs => trunc($2) / 1000.0) WHEN 'ms' THEN make_interval(secs => trunc($2) / 1000.0)
    ELSE make_interval(days => $2::int) END $f$;

CREATE OR REPLACE FUNCTION datepart(text, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE
    WHEN $1 IN ('year', 'yy', 'yyyy') THEN extract(year FROM $2)
    WHEN $1 IN ('quarter', 'qq', 'q') THEN extract(quarter FROM $2)
    WHEN $1 IN ('month', 'mm', 'm') THEN extract(month FROM $2)
    WHEN $1 IN ('dayofyear', 'dy', 'y') THEN extract(doy FROM $2)
    WHEN $1 IN ('day', 'dd', 'd') THEN extract(day FROM $2)
    WHEN $1 IN ('week', 'wk', 'ww') THEN floor((extract(doy FROM $2) + extract(dow FROM date_trunc('year', $2)) - 1) / 7) + 1
    WHEN $1 IN ('weekday', 'dw', 'w') THEN extract(dow FROM $2) + 1
    WHEN $1 IN ('hour', 'hh') THEN extract(hour FROM $2)
    WHEN $1 IN ('minute', 'mi', 'n') THEN extract(minute FROM $2)
    WHEN $1 IN ('second', 'ss', 's') THEN floor(extract(second FROM $2))
    WHEN $1 IN ('millisecond', 'ms') THEN floor(extract(milliseconds FROM $2)) - 1000 * floor(extract(second FROM $2))
    ELSE NULL END::int $f$;

CREATE OR REPLACE FUNCTION datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $1 IN ('month', 'mm', 'm') THEN trim(to_char($2, 'Month'))
              WHEN $1 IN ('weekday', 'dw', 'w') THEN trim(to_char($2, 'Day'))
              ELSE datepart($1, $2)::text END $f$;

CREATE OR REPLACE FUNCTION datediff(text, timestamp, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE
    WHEN $1 IN ('year', 'yy', 'yyyy') THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN $1 IN ('quarter', 'qq', 'q') THEN (extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2)
    WHEN $1 IN ('month', 'mm', 'm') THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN $1 IN ('week', 'wk', 'ww') THEN (($3::date - extract(dow FROM $3)::int) - ($2::date - extract(dow FROM $2)::int)) / 7
    WHEN $1 IN ('hour', 'hh') THEN floor(extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)
    WHEN $1 IN ('minute', 'mi', 'n') THEN floor(extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)
    WHEN $1 IN ('second', 'ss', 's') THEN floor(extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2)))
    WHEN $1 IN ('millisecond', 'ms') THEN floor(extract(epoch FROM date_trunc('milliseconds', $3) - date_trunc('milliseconds', $2)) * 1000)
    ELSE $3::date - $2::date END::int $f$;

CREATE OR REPLACE FUNCTION tds_convert_style(timestamp, int) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT to_char($1, CASE $2
    WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS'
    WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS'
    WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' WHEN 23 THEN 'YYYY-MM-DD' WHEN 102 THEN 'YYYY.MM.DD'
    WHEN 111 THEN 'YYYY/MM/DD' WHEN 112 THEN 'YYYYMMDD' WHEN 108 THEN 'HH24:MI:SS' WHEN 8 THEN 'HH24:MI:SS'
    WHEN 101 THEN 'MM/DD/YYYY' WHEN 103 THEN 'DD/MM/YYYY'
    ELSE 'Mon DD YYYY HH12:MIAM' END) $f$;
CREATE OR REPLACE FUNCTION tds_convert_style(text, int) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT $1 $f$;
""";
}
