-- SQLite schema for the time-capture server (tables and columns as mapped by DataLayer.TimeCaptureContext).

CREATE TABLE "Firmen" (
    "fa_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "firmenname" TEXT NOT NULL DEFAULT '',
    "freischaltcode" TEXT,
    "flgTage" INTEGER DEFAULT 1,
    "anzeigeTage" INTEGER DEFAULT 30,
    "flgMinuten" INTEGER DEFAULT 1,
    "rundeMinuten" INTEGER DEFAULT 15,
    "flgUhrzeiten" INTEGER DEFAULT 0,
    "flgLogin" INTEGER DEFAULT 1,
    "flgEinsch" INTEGER DEFAULT 0,
    "kmPausch" TEXT DEFAULT '0.0',
    "BudgetGrenze" REAL DEFAULT 0,
    "HideClosedProjectFilter" INTEGER,
    "HideInactiveCoworkerFilter" INTEGER
);

CREATE TABLE "Mitarbeiter" (
    "mab_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "fa_id" INTEGER NOT NULL DEFAULT 0,
    "kuerzel" TEXT NOT NULL DEFAULT '',
    "vorname" TEXT NOT NULL DEFAULT '',
    "nachname" TEXT NOT NULL DEFAULT '',
    "login" TEXT NOT NULL DEFAULT '',
    "pass" TEXT NOT NULL DEFAULT '',
    "arbstd" REAL NOT NULL DEFAULT 8,
    "admin" INTEGER NOT NULL DEFAULT 0,
    "groupLeader" INTEGER DEFAULT 0,
    "aktiv" INTEGER NOT NULL DEFAULT 1,
    "land" TEXT,
    "region" TEXT,
    "UebStdMod" TEXT DEFAULT 'Monat',
    "arbstdOffen" INTEGER DEFAULT 0,
    "TMParbstdOffen" TEXT DEFAULT '0:00',
    "uebstdpauschal" INTEGER DEFAULT 0,
    "TMPStundenPauschal" TEXT DEFAULT '0:00'
);

CREATE TABLE "Mitarbeiter_Bearbeiter" (
    "mab_id" INTEGER NOT NULL,
    "bearbeiter" INTEGER NOT NULL,
    PRIMARY KEY ("mab_id", "bearbeiter")
);

CREATE TABLE "Kategorien" (
    "kat_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "fa_id" INTEGER NOT NULL DEFAULT 0,
    "kategorie" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Leistungsphasen" (
    "lph_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "phasenr" INTEGER NOT NULL DEFAULT 0,
    "phase" TEXT NOT NULL DEFAULT '',
    "budgetanteil" REAL DEFAULT 0,
    "kat_id" INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE "Gewerke" (
    "gew_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "gewerk" TEXT NOT NULL DEFAULT '',
    "kat_id" INTEGER NOT NULL DEFAULT 0,
    "kuerzel" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Taetigkeiten" (
    "ttk_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "kuerzel" TEXT NOT NULL DEFAULT '',
    "taetigkeit" TEXT NOT NULL DEFAULT '',
    "kat_id" INTEGER NOT NULL DEFAULT 0,
    "UebStdFaktor" REAL NOT NULL DEFAULT 1
);

CREATE TABLE "stdTaetigkeitsbesch" (
    "stt_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "kat_id" INTEGER NOT NULL DEFAULT 0,
    "stdBesch" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Projekte" (
    "prj_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "fa_id" INTEGER NOT NULL DEFAULT 0,
    "nummer" TEXT,
    "kuerzel" TEXT,
    "besch" TEXT NOT NULL DEFAULT '',
    "kat_id" INTEGER DEFAULT 0,
    "abgesch" INTEGER NOT NULL DEFAULT 0,
    "kbudget" TEXT NOT NULL DEFAULT '0.0',
    "SAPNr" TEXT,
    "KST" TEXT,
    "Bemerkung" TEXT,
    "StdServicePeriodId" INTEGER,
    "StdOperationId" INTEGER,
    "StdCraftId" INTEGER,
    "StdSubProjectId" INTEGER,
    "ExternalCostBudget" TEXT,
    "ProjectBudget" TEXT
);

CREATE TABLE "Unterprojekte" (
    "upr_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "prj_id" INTEGER NOT NULL DEFAULT 0,
    "unterprojekt" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Projekte_Taetigkeiten" (
    "prt_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "prj_id" INTEGER NOT NULL DEFAULT 0,
    "taetigkeit" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Taetigkeitsbeschreibungen" (
    "tkb_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "prj_id" INTEGER NOT NULL DEFAULT 0,
    "besch" TEXT NOT NULL DEFAULT ''
);

CREATE TABLE "Projekte_Bearbeiter" (
    "prj_id" INTEGER NOT NULL,
    "bearbeiter" INTEGER NOT NULL,
    "CanWorkOnProjectId" INTEGER NOT NULL DEFAULT 0,
    "budget" INTEGER NOT NULL DEFAULT 0,
    "kbudget" TEXT NOT NULL DEFAULT '0.0',
    PRIMARY KEY ("prj_id", "bearbeiter")
);

CREATE TABLE "Tage" (
    "tag_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "mab_id" INTEGER NOT NULL DEFAULT 0,
    "datum" TEXT NOT NULL DEFAULT '0001-01-01 00:00:00',
    "beginn" TEXT,
    "ende" TEXT,
    "tmpbeginn" TEXT,
    "tmpende" TEXT,
    "dauer" TEXT NOT NULL DEFAULT '00:00:00',
    "pausen" TEXT NOT NULL DEFAULT '00:00:00',
    "stunden" TEXT NOT NULL DEFAULT '00:00:00',
    "urlaub" INTEGER NOT NULL DEFAULT 0,
    "bemerkung" TEXT
);

CREATE TABLE "Stunden" (
    "std_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "tag_id" INTEGER NOT NULL DEFAULT 0,
    "beginn" TEXT,
    "ende" TEXT,
    "dauer" TEXT NOT NULL DEFAULT '00:00:00',
    "tmpbeginn" TEXT,
    "tmpende" TEXT,
    "tmpdauer" TEXT,
    "abgerechnet" TEXT,
    "tmpabgerechnet" TEXT,
    "pause" INTEGER DEFAULT 1,
    "prj_id" INTEGER DEFAULT 0,
    "upr_id" INTEGER DEFAULT 0,
    "lph_id" INTEGER DEFAULT 0,
    "ttk_id" INTEGER DEFAULT 0,
    "gew_id" INTEGER DEFAULT 0,
    "besch" TEXT DEFAULT '',
    "rechnung" TEXT,
    "bemerkung" TEXT,
    "position" TEXT,
    "fahrziel" TEXT,
    "kilometer" REAL DEFAULT 0,
    "tmpangerechnet" TEXT DEFAULT '00:00',
    "angerechnet" INTEGER DEFAULT 0,
    "UebStdAngerechnet" INTEGER DEFAULT 0,
    "Abrechnungssatz" TEXT DEFAULT '0.0',
    "Bemerkung_intern" TEXT
);

CREATE TABLE "Mitarbeiter_Monate" (
    "mab_id" INTEGER NOT NULL,
    "monat" TEXT NOT NULL,
    "arbtage" REAL NOT NULL DEFAULT 0,
    "urltage" REAL DEFAULT 0,
    "arbstunden" REAL NOT NULL DEFAULT 0,
    "gesamt" REAL NOT NULL DEFAULT 0,
    "geleistet" REAL NOT NULL DEFAULT 0,
    PRIMARY KEY ("mab_id", "monat")
);

CREATE TABLE "DatabaseInfo" (
    "Key" TEXT NOT NULL PRIMARY KEY,
    "Value" TEXT
);
