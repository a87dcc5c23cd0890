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
            var xx = key.Split(';');

            int faID = Convert.ToInt32(xx[0]);
            string keyPart = xx[1];

            var cp = _context.Firmen.Where(f => f.FaId == faID).FirstOrDefault();
            if (cp != null)
            {
                switch (keyPart)
                {
                    case "DayLimit":
                        {
                            //limit to actual days
                            if (!cp.FlgTage.Value)
                                return "0";
                            else
                                return Convert.ToString(cp.AnzeigeTage);

                        }
                    case "RoundMinutes":
                        {
                            if (!cp.FlgMinuten.Value)
                                return "0";
                            else
                                return Convert.ToString(cp.RundeMinuten);
                        }
                    case "InputDuration":
                        {
                            return Convert.ToString(cp.FlgUhrzeiten);
                        }
                    case "HideClosedProjects":
                        {
                            return Convert.ToString(cp.HideClosedProjectFilter);
                        }
                    case "HideInactiveCoworkers":
                        {
                            return Convert.ToString(cp.HideInactiveCoworkerFilter);
                        }
                    case "AllowRememberLogin":
                        {
                            return Convert.ToString(cp.FlgLogin);
                        }
                }
            }

            return defaultValue;
        }

        public IEnumerable<Option> GetOptions(string app)
        {
            throw new NotSupportedException();
        }

        public void SetOption(string app, string key, string value)
        {
            throw new NotSupportedException();
        }
    }
}
