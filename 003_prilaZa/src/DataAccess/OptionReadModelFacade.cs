/*
 * Reads per-company settings from the company table as strings. A composite key gives the company
 * and the option name. Each option name maps to one company field, sometimes gated by a flag.
 * Anything unmatched falls back to the caller's default. Listing and writing options are not
 * supported.
 */
using prilaZa.Contract;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace prilaZa.DataAccess
{
    public class OptionReadModelFacade : IOptionReadModelFacade
    {
        private readonly TimeCaptureContext _context;

        public OptionReadModelFacade(TimeCaptureContext context)
        {
            _context = context;
        }


        public string GetOption(string app, string key, string defaultValue)
        {
            // The key has the form "companyId;optionName". For example, "12;RoundMinutes" looks up
            // company 12 and its rounding option. A key without ';' makes keyParts[1] throw, and a
            // non-numeric id makes Convert.ToInt32 throw.
            var keyParts = key.Split(';');

            int companyId = Convert.ToInt32(keyParts[0]);
            string optionName = keyParts[1];

            // An unknown company id skips the switch and returns defaultValue.
            var company = _context.Firmen.Where(f => f.FaId == companyId).FirstOrDefault();
            if (company != null)
            {
                switch (optionName)
                {
                    // The configured day count is returned only when FlgTage is set; otherwise
                    // "0". Calling .Value on a null flag throws.
                    case "DayLimit":
                        {
                            //limit to actual days
                            if (!company.FlgTage.Value)
                                return "0";
                            else
                                return Convert.ToString(company.AnzeigeTage);

                        }
                    case "RoundMinutes":
                        {
                            // Same pattern as DayLimit: RundeMinuten is returned only when
                            // FlgMinuten is set, otherwise "0".
                            if (!company.FlgMinuten.Value)
                                return "0";
                            else
                                return Convert.ToString(company.RundeMinuten);
                        }
                    case "InputDuration":
                        {
                            // These cases return the field's string form without any gating flag.
                            return Convert.ToString(company.FlgUhrzeiten);
                        }
                    case "HideClosedProjects":
                        {
                            return Convert.ToString(company.HideClosedProjectFilter);
                        }
                    case "HideInactiveCoworkers":
                        {
                            return Convert.ToString(company.HideInactiveCoworkerFilter);
                        }
                    case "AllowRememberLogin":
                        {
                            return Convert.ToString(company.FlgLogin);
                        }
                }
            }

            // Reached for an unknown company and for any option name not listed in the switch,
            // since the app argument is never consulted.
            return defaultValue;
        }

        public IEnumerable<Option> GetOptions(string app)
        {
            // This facade is read-only: GetOptions and SetOption always throw
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public void SetOption(string app, string key, string value)
        {
            throw new NotSupportedException();
        }
    }
}
