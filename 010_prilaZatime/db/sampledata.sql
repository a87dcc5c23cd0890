-- Sample logins (login/pass): anna/anna, ben/ben, carl/carl (company 1), dora/dora (company 2)

INSERT INTO "Firmen" ("fa_id", "firmenname", "freischaltcode", "flgTage", "anzeigeTage", "flgMinuten", "rundeMinuten", "flgUhrzeiten", "flgLogin", "flgEinsch", "kmPausch", "BudgetGrenze", "HideClosedProjectFilter", "HideInactiveCoworkerFilter") VALUES
    (1, 'Planungsbüro Alpha GmbH', NULL, 1, 30, 1, 15, 1, 1, 0, '0.30', 0, 0, 0),
    (2, 'Baubetrieb Beta AG', NULL, 1, 30, 1, 15, 0, 1, 0, '0.30', 0, 0, 0);

INSERT INTO "Mitarbeiter" ("mab_id", "fa_id", "kuerzel", "vorname", "nachname", "login", "pass", "arbstd", "admin", "groupLeader", "aktiv", "land", "region", "UebStdMod", "arbstdOffen", "TMParbstdOffen", "uebstdpauschal", "TMPStundenPauschal") VALUES
    (1, 1, 'AA', 'Anna', 'Albrecht', 'anna', 'anna', 8, 0, 0, 1, 'Deutschland', 'Bayern', 'Monat', 0, '0:00', 0, '0:00'),
    (2, 1, 'BB', 'Ben', 'Becker', 'ben', 'ben', 8, 0, 0, 1, 'Deutschland', 'Bayern', 'Monat', 0, '0:00', 0, '0:00'),
    (3, 1, 'CC', 'Carl', 'Cramer', 'carl', 'carl', 8, 0, 0, 1, 'Deutschland', 'Bayern', 'Monat', 0, '0:00', 0, '0:00'),
    (4, 2, 'DD', 'Dora', 'Dietrich', 'dora', 'dora', 8, 0, 0, 1, 'Deutschland', 'Bayern', 'Monat', 0, '0:00', 0, '0:00');

INSERT INTO "Mitarbeiter_Bearbeiter" ("mab_id", "bearbeiter") VALUES
    (2, 1);

INSERT INTO "Kategorien" ("kat_id", "fa_id", "kategorie") VALUES
    (1, 1, 'Hochbau'),
    (2, 2, 'Tiefbau');

INSERT INTO "Leistungsphasen" ("lph_id", "phasenr", "phase", "budgetanteil", "kat_id") VALUES
    (1, 1, 'Grundlagenermittlung', 2, 1),
    (2, 2, 'Vorplanung', 7, 1),
    (3, 3, 'Entwurfsplanung', 15, 1),
    (4, 1, 'Grundlagenermittlung', 2, 2),
    (5, 5, 'Ausführungsplanung', 25, 2);

INSERT INTO "Gewerke" ("gew_id", "gewerk", "kat_id", "kuerzel") VALUES
    (1, 'Rohbau', 1, 'RB'),
    (2, 'Elektro', 1, 'EL'),
    (3, 'Kanalbau', 2, 'KB'),
    (4, 'Straßenbau', 2, 'SB');

INSERT INTO "Taetigkeiten" ("ttk_id", "kuerzel", "taetigkeit", "kat_id", "UebStdFaktor") VALUES
    (1, 'PL', 'Planung', 1, 1),
    (2, 'BE', 'Besprechung', 1, 1),
    (3, 'FZ', 'Fahrzeit', 1, 1),
    (4, 'BU', 'Bauüberwachung', 2, 1),
    (5, 'FZ', 'Fahrzeit', 2, 1);

INSERT INTO "stdTaetigkeitsbesch" ("stt_id", "kat_id", "stdBesch") VALUES
    (1, 1, 'Pläne zeichnen'),
    (2, 1, 'Abstimmung mit Bauherr'),
    (3, 2, 'Baustellenbegehung'),
    (4, 2, 'Protokoll schreiben');

INSERT INTO "Projekte" ("prj_id", "fa_id", "nummer", "kuerzel", "besch", "kat_id", "abgesch", "kbudget", "SAPNr", "KST", "Bemerkung", "StdServicePeriodId", "StdOperationId", "StdCraftId", "StdSubProjectId", "ExternalCostBudget", "ProjectBudget") VALUES
    (1, 1, '2024-001', 'NBS', 'Neubau Schule', 1, 0, '50000.0', NULL, NULL, NULL, 2, 1, 1, 1, '0.0', '50000.0'),
    (2, 2, '2024-002', 'KHS', 'Sanierung Kanal Hauptstraße', 2, 0, '30000.0', NULL, NULL, NULL, 5, 4, 3, 3, '0.0', '30000.0'),
    (3, 1, '2023-017', 'URH', 'Umbau Rathaus (abgeschlossen)', 1, 1, '20000.0', NULL, NULL, NULL, 3, 1, 2, 5, '0.0', '20000.0');

INSERT INTO "Unterprojekte" ("upr_id", "prj_id", "unterprojekt") VALUES
    (1, 1, 'Bauteil A'),
    (2, 1, 'Bauteil B'),
    (3, 2, 'Abschnitt Nord'),
    (4, 2, 'Abschnitt Süd'),
    (5, 3, 'Gesamt');

INSERT INTO "Projekte_Taetigkeiten" ("prt_id", "prj_id", "taetigkeit") VALUES
    (1, 1, 'Brandschutzkonzept'),
    (2, 2, 'Verkehrssicherung'),
    (3, 3, 'Bestandsaufnahme');

INSERT INTO "Taetigkeitsbeschreibungen" ("tkb_id", "prj_id", "besch") VALUES
    (1, 1, 'Abstimmung mit Brandschutzgutachter'),
    (2, 2, 'Umleitung planen'),
    (3, 3, 'Aufmaß vor Ort');

INSERT INTO "Projekte_Bearbeiter" ("prj_id", "bearbeiter", "CanWorkOnProjectId", "budget", "kbudget") VALUES
    (1, 1, 1, 0, '0.0'),
    (1, 2, 2, 0, '0.0'),
    (1, 3, 3, 0, '0.0'),
    (1, 4, 4, 0, '0.0'),
    (2, 1, 5, 0, '0.0'),
    (2, 2, 6, 0, '0.0'),
    (2, 3, 7, 0, '0.0'),
    (2, 4, 8, 0, '0.0'),
    (3, 1, 9, 0, '0.0'),
    (3, 2, 10, 0, '0.0');

INSERT INTO "DatabaseInfo" ("Key", "Value") VALUES
    ('UpdateIndex', '1');
