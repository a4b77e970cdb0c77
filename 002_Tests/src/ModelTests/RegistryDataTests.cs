/*
 * Checks RegistryData's expiry parsing and Registrant.FirstLine on objects built with
 * initialisers, without any service call.
 */
using System;
using NUnit.Framework;
using Whois.API.Model;

namespace Tests.ModelTests
{
    public class RegistryDataTests
    {
        [Test]
        public void ExpiresDateTimeFormat()
        {
            // Setting only ExpiresDateString is enough for ExpiresDate to be derived from it.
            var registry = new RegistryData
            { ExpiresDateString = "Thu Jun 12 23:59:59 GMT 2014"};
            Assert.IsNotNull(registry.ExpiresDate);
            var theDate = new DateTime(2014, 6, 12, 23, 59, 59);
            Assert.AreEqual(theDate, registry.ExpiresDate.Value);
        }

        [Test]
        public void UtcDateFormatAndUnparseableDates()
        {
            var registry = new RegistryData { ExpiresDateString = "05-Mar-2012 10:00:00 UTC" };
            // The value is compared after ToUniversalTime, so it must represent the stated UTC
            // instant whatever DateTimeKind the parser returns.
            Assert.AreEqual(new DateTime(2012, 3, 5, 10, 0, 0, DateTimeKind.Utc), registry.ExpiresDate.Value.ToUniversalTime());
            // Null, empty and unparseable strings must all give a null ExpiresDate instead of
            // throwing.
            Assert.IsNull(new RegistryData { ExpiresDateString = null }.ExpiresDate);
            Assert.IsNull(new RegistryData { ExpiresDateString = "" }.ExpiresDate);
            Assert.IsNull(new RegistryData { ExpiresDateString = "not a date" }.ExpiresDate);
        }

        [Test]
        public void RegistrantFirstLine()
        {
            // FirstLine returns the text up to the first newline, or the whole text when there is
            // no newline.
            Assert.AreEqual("Example Ltd", new Registrant { RawText = "Example Ltd\nSample Street 1" }.FirstLine());
            Assert.AreEqual("Example Ltd", new Registrant { RawText = "Example Ltd" }.FirstLine());
        }
    }
}
