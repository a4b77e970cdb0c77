/*
 * Holds the registry's own data: registrant, registrar name, stripped text and three dates. The
 * dates are deserialized as raw strings. The CreatedDate, UpdatedDate and ExpiresDate properties
 * parse them again on every read through ParseDateTime, giving null when no format fits.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Whois.API.Model
{
    public class RegistryData : ModelBase
    {
        [XmlElement(ElementName = "registrant")]
        public Registrant Registrant { get; set; }

        [XmlElement(ElementName = "registrarName")]
        public string RegistrarName { get; set; }

        [XmlElement(ElementName = "createdDate")]
        public string CreatedDateString { get; set; }
        [XmlElement(ElementName = "updatedDate")]
        public string UpdatedDateString { get; set; }
        [XmlElement(ElementName = "expiresDate")]
        public string ExpiresDateString { get; set; }

        public Nullable<DateTime> CreatedDate
        {
            get { return ParseDateTime(CreatedDateString); }
        }

        public Nullable<DateTime> UpdatedDate
        {
            get { return ParseDateTime(UpdatedDateString); }
        }

        public Nullable<DateTime> ExpiresDate
        {
            get { return ParseDateTime(ExpiresDateString); }
        }

        [XmlElement(ElementName = "strippedText")]
        public string StrippedText { get; set; }

        private static Nullable<DateTime> ParseDateTime(string dateString)
        {
            DateTime outDate;

            if (string.IsNullOrEmpty(dateString)) return null;

            // The general parse with the current culture is tried first, so results depend on the
            // machine's locale; the exact formats below are used only when it fails.
            if (DateTime.TryParse(dateString, out outDate))
                return outDate;

            // Example: "05-Mar-2010 14:00:00 UTC" matches; AssumeUniversal reads it as UTC and
            // returns it converted to local time.
            if (DateTime.TryParseExact(dateString.Trim(), "dd-MMM-yyyy HH:mm:ss UTC", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out outDate))
                return outDate;

            // A second fixed pattern with an abbreviated day name, read with invariant English
            // names.
            if (DateTime.TryParseExact(dateString.Trim(), "ddd MMM dd HH:mm:ss GMT yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out outDate))
                return outDate;

            return null;
        }
    }
}
