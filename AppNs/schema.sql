-- The tables of the server's database that the application reads and writes (PostgreSQL).
-- Query 1 (Btn1) shows oik_retro; the JoDoc sound buttons write and read oik_d2.
CREATE TABLE IF NOT EXISTS oik_retro (
    ch integer NOT NULL,
    rtu integer NOT NULL,
    point integer NOT NULL,
    dt timestamp NOT NULL,
    value real
);

CREATE TABLE IF NOT EXISTS oik_d2 (
    id integer NOT NULL,
    contenttype integer NOT NULL,
    bin1 bytea
);

-- The server's current values, one row per tag (the Web page reads them through OikDataApi): analog is false
-- for a status, whose value reads as an integer.
CREATE TABLE IF NOT EXISTS oik_tm (
    ch integer NOT NULL,
    rtu integer NOT NULL,
    point integer NOT NULL,
    analog boolean NOT NULL,
    value real NOT NULL,
    name text,
    PRIMARY KEY (ch, rtu, point, analog)
);

-- The server's event sets (MyInfrastructure.ProceedDbBasedConfiguration registers a journal for each); the
-- one with sound is the default set.
CREATE TABLE IF NOT EXISTS oik_event_sets (
    id text NOT NULL,
    sound boolean NOT NULL
);
