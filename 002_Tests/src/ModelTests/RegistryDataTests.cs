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
            // Text in this weekday, month, day, time, zone, year form, for example "Thu Jun 12
            // 23:59:59 GMT 2014", must parse into ExpiresDate.
            var registry = new RegistryData
            { ExpiresDateString = "Thu Jun 12 23:59:59 GMT 2014"};
            Assert.IsNotNull(registry.ExpiresDate);
            // The expected value has unspecified kind, and only its fields are compared, so
            // 23:59:59 stays as written with no zone shift.
            var theDate = new DateTime(2014, 6, 12, 23, 59, 59);
            Assert.AreEqual(theDate, registry.ExpiresDate.Value);
        }
    }
}
