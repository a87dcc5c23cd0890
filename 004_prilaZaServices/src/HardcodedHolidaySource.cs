/*
 * Supplies public holidays for Schweiz, Deutschland, Österreich and Luxembourg from a list written
 * into the code. GetHolidays takes a country, state and year, builds the full definition list
 * through GetSource, and hands the request and the list to GetHolidaysFromDefinitions, inherited
 * from HolidaySourceBase, returning its dictionary unchanged. Each definition either carries a
 * fixed Date or leaves Date null and gives a day offset instead. Nothing is cached between calls,
 * so every request builds the whole list again.
 */
using System;
using System.Collections.Generic;

namespace prilaZa.Services
{
    /// <summary>
    /// Adds only data to HolidaySourceBase: which holidays a region has is edited in GetSource,
    /// while how a definition becomes a date in the requested year belongs to the inherited
    /// GetHolidaysFromDefinitions. No fields are declared here, so calls on one instance share
    /// nothing through this class. Coverage varies by country: each Swiss canton lists its own
    /// Neujahr, Deutschland and Österreich list it once under "Einheitlich", and Luxembourg has it
    /// only under "Luxembourg Stadt". Among the Luxembourg entries, then, only that state has a
    /// Neujahr.
    /// </summary>
    public class HardcodedHolidaySource : HolidaySourceBase, IHolidaySource
    {
        /// <summary>
        /// Fulfils IHolidaySource by passing country, state and year through without checks or
        /// changes. Any handling of an unknown country, an unlisted state or an unusual year is
        /// left to GetHolidaysFromDefinitions. GetSource runs inside the call, so the complete list
        /// exists before the inherited method sees it.
        /// </summary>
        public Dictionary<DateTime, string> GetHolidays(String country, String state, Int32 year)
        {
            // A fresh list is built on every call, at the cost of roughly two hundred objects each
            // time.
            return GetHolidaysFromDefinitions(country, state, year, GetSource());
        }

        /// <summary>
        /// Going by Ostersonntag at offset 0 and Ostermontag at 1, the null-Date offsets count days
        /// from Easter Sunday. So -2 is the Friday before, 39 a Thursday five weeks and four days
        /// on, 49 the Sunday seven weeks on, 50 the Monday after that, 60 the following Thursday,
        /// and -48 a Monday. One offset can carry different names: 39 is "Auffahrt" under Schweiz
        /// and Österreich but "Christi Himmelfahrt" under Deutschland and Luxembourg. The Sachsen
        /// entry with offset 999 lies far outside the -48 to 60 span of the rest, and its date
        /// depends on how GetHolidaysFromDefinitions reads it.
        /// </summary>
        private List<HolidayDefinition> GetSource()
        {
            // Entries are grouped by country and then by state, but order within the list carries
            // no meaning. "Einheitlich" is used as a state value alongside the real regions of
            // Schweiz, Deutschland, Österreich and Luxembourg and holds the entries listed once
            // for the whole country. Fixed-day entries carry a year (2004 or 2005) only because
            // DateTime needs one. The result is keyed by date, so two entries of one state or of
            // "Einheitlich" and a state that fall on the same date make the lookup throw. Holiday
            // names are free text and are not normalised, so "Stephanstag" and "Stefanstag", or
            // "Heiliger Abend" and "Heiligabend", are different names. A new fixed holiday needs a Date with offset 0. A new Easter-based holiday
            // needs a null Date and its day offset.
            return new List<HolidayDefinition>() {
                new HolidayDefinition("Schweiz", "Zürich", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Zürich", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Zürich", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Zürich", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Zürich", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Schweiz", "Bern", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Bern", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Bern", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Luzern", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Luzern", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Luzern", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Luzern", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Uri", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Uri", "St. Josef", new DateTime(2004,3,19), 0),
                new HolidayDefinition("Schweiz", "Uri", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Uri", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Uri", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Uri", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Schwyz", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "Heilige drei Könige", new DateTime(2004,1,6), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "St. Josef", new DateTime(2004,3,19), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Schwyz", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Schwyz", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Schwyz", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Einheitlich", "Nationalfeiertag", new DateTime(2005,8,1), 0),
                new HolidayDefinition("Schweiz", "Einheitlich", "Weihnachten", new DateTime(2004,12,25), 0),
                new HolidayDefinition("Schweiz", "Einheitlich", "Auffahrt", null, 39),
                new HolidayDefinition("Schweiz", "Nidwalden", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Nidwalden", "St. Josef", new DateTime(2004,3,19), 0),
                new HolidayDefinition("Schweiz", "Nidwalden", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Nidwalden", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Nidwalden", "Heiliger Abend", new DateTime(2004,12,24), 0),
                new HolidayDefinition("Schweiz", "Nidwalden", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Nidwalden", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Obwalden", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Obwalden", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Obwalden", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Obwalden", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Glarus", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Glarus", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Glarus", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Glarus", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Glarus", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Zug", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Zug", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Zug", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Zug", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Freiburg", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Freiburg", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Freiburg", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Schweiz", "Solothurn", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Solothurn", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Solothurn", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Schweiz", "Basel-Stadt", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Basel-Stadt", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Basel-Stadt", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Basel-Stadt", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Basel-Stadt", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Basel-Land", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Basel-Land", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Basel-Land", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Schaffhausen", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Schaffhausen", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Schaffhausen", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Schaffhausen", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Schaffhausen", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Schweiz", "Appenzell Ausserrhoden", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Appenzell Ausserrhoden", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Appenzell Ausserrhoden", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Appenzell Ausserrhoden", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Appenzell Ausserrhoden", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Appenzell Innerrhoden", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Appenzell Innerrhoden", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Appenzell Innerrhoden", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Appenzell Innerrhoden", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Schweiz", "Appenzell Innerrhoden", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "St. Gallen", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "St. Gallen", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "St. Gallen", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "St. Gallen", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "St. Gallen", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "St. Gallen", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Graubünden", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Graubünden", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Graubünden", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Graubünden", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Aargau", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Aargau", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Thurgau", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Thurgau", "Berchtoldstag", new DateTime(2004,1,2), 0),
                new HolidayDefinition("Schweiz", "Thurgau", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Thurgau", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Heilige drei Könige", new DateTime(2004,1,6), 0),
                new HolidayDefinition("Schweiz", "Tessin", "St. Josef", new DateTime(2004,3,19), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Tessin", "St. Peter und Paul", new DateTime(2004,6,29), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Tessin", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Tessin", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Waadt", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Waadt", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Wallis", "St. Josef", new DateTime(2004,3,19), 0),
                new HolidayDefinition("Schweiz", "Wallis", "Heiliger Abend", new DateTime(2004,12,24), 0),
                new HolidayDefinition("Schweiz", "Wallis", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Wallis", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Wallis", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Schweiz", "Neuenburg", "Ausrufung der Republik", new DateTime(2004,3,1), 0),
                new HolidayDefinition("Schweiz", "Neuenburg", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Neuenburg", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Schweiz", "Genf", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Schweiz", "Genf", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Genf", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Genf", "Pfingstmontag", null, 50),
                new HolidayDefinition("Schweiz", "Jura", "Berchtoldstag", new DateTime(2004,1,2), 0),
                new HolidayDefinition("Schweiz", "Jura", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Schweiz", "Jura", "Karfreitag", null, -2),
                new HolidayDefinition("Schweiz", "Jura", "Fronleichnam", null, 60),
                new HolidayDefinition("Schweiz", "Jura", "Ostermontag", null, 1),
                new HolidayDefinition("Schweiz", "Jura", "Allerheiligen", new DateTime(2005,11,1), 0),
                new HolidayDefinition("Schweiz", "Jura", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "Karfreitag", null, -2),
                new HolidayDefinition("Deutschland", "Einheitlich", "Ostersonntag", null, 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "Ostermontag", null, 1),
                new HolidayDefinition("Deutschland", "Einheitlich", "Tag der Arbeit", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "Pfingstsonntag", null, 49),
                new HolidayDefinition("Deutschland", "Einheitlich", "Pfingstmontag", null, 50),
                new HolidayDefinition("Deutschland", "Einheitlich", "Tag der deutschen Einheit", new DateTime(2004,10,3), 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "1. Weihnachtsfeiertag", new DateTime(2004,12,25), 0),
                new HolidayDefinition("Deutschland", "Einheitlich", "2. Weihnachtsfeiertag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Deutschland", "Baden-Württemberg", "Fronleichnam", null, 60),
                new HolidayDefinition("Deutschland", "Baden-Württemberg", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Deutschland", "Baden-Württemberg", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Bayern", "Heilige drei Könige", new DateTime(2004,1,6), 0),
                new HolidayDefinition("Deutschland", "Bayern", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Deutschland", "Bayern", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Deutschland", "Bayern", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Berlin", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Brandenburg", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Brandenburg", "Reformationstag", new DateTime(2004,10,31), 0),
                new HolidayDefinition("Deutschland", "Bremen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Hamburg", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Hessen", "Fronleichnam", null, 60),
                new HolidayDefinition("Deutschland", "Hessen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Mecklenburg-Vorpommern", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Mecklenburg-Vorpommern", "Reformationstag", new DateTime(2004,10,31), 0),
                new HolidayDefinition("Deutschland", "Niedersachsen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Nordrhein-Westfalen", "Fronleichnam", null, 60),
                new HolidayDefinition("Deutschland", "Nordrhein-Westfalen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Nordrhein-Westfalen", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Deutschland", "Rheinland-Pfalz", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Deutschland", "Rheinland-Pfalz", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Rheinland-Pfalz", "Fronleichnam", null, 60),
                new HolidayDefinition("Deutschland", "Saarland", "Fronleichnam", null, 60),
                new HolidayDefinition("Deutschland", "Saarland", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Sachsen", "Buß- und Bettag", null, 999),
                new HolidayDefinition("Deutschland", "Sachsen", "Reformationstag", new DateTime(2004,10,31), 0),
                new HolidayDefinition("Deutschland", "Sachsen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Sachsen-Anhalt", "Heilige drei Könige", new DateTime(2004,1,6), 0),
                new HolidayDefinition("Deutschland", "Sachsen-Anhalt", "Reformationstag", new DateTime(2004,10,31), 0),
                new HolidayDefinition("Deutschland", "Sachsen-Anhalt", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Schleswig-Holstein", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Deutschland", "Thüringen", "Reformationstag", new DateTime(2004,10,31), 0),
                new HolidayDefinition("Deutschland", "Thüringen", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Österreich", "Einheitlich", "Neujahr", new DateTime(2004,1,1), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Heilige drei Könige", new DateTime(2004,1,6), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Ostersonntag", null, 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Ostermontag", null, 1),
                new HolidayDefinition("Österreich", "Einheitlich", "Staatsfeiertag", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Pfingstsonntag", null, 49),
                new HolidayDefinition("Österreich", "Einheitlich", "Pfingstmontag", null, 50),
                new HolidayDefinition("Österreich", "Einheitlich", "Fronleichnam", null, 60),
                new HolidayDefinition("Österreich", "Einheitlich", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Nationalfeiertag", new DateTime(2004,10,26), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Mariä Empfängnis", new DateTime(2004,12,8), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Weihnachten", new DateTime(2004,12,25), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Stephanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Österreich", "Einheitlich", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Österreich", "Kärnten", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Niederösterreich", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Oberösterreich", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Steiermark", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Tirol", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Vorarlberg", "Auffahrt", null, 39),
                new HolidayDefinition("Österreich", "Wien", "Auffahrt", null, 39),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Ostermontag", null, 1),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Pfingstmontag", null, 50),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Karneval", null, -48),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Maifeiertag", new DateTime(2004,5,1), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Christi Himmelfahrt", null, 39),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Karfreitag", null, -2),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Nationalfeiertag", new DateTime(2004,6,23), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Mariä Himmelfahrt", new DateTime(2004,8,15), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Allerheiligen", new DateTime(2004,11,1), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Ostersonntag", null, 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Heiligabend", new DateTime(2004,12,24), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "1. Weihnachtsfeiertag", new DateTime(2004,12,25), 0),
                new HolidayDefinition("Luxembourg", "Einheitlich", "Stefanstag", new DateTime(2004,12,26), 0),
                new HolidayDefinition("Luxembourg", "Luxembourg Stadt", "Neujahr", new DateTime(2004,1,1), 0)
            };
        }


    }
}
