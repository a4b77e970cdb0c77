/*
 * Deserialises stored sample whois XML into WhoisRecord and checks that each record has registry
 * data with an expiry date no earlier than a fixed cut-off. The generic base reads a named string
 * from the Files resources, encodes it as ASCII and runs XmlSerializer over the bytes. Each test
 * names one resource and applies the same check.
 */
using Whois.API.Model;

namespace Tests.ModelTests
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using NUnit.Framework;
    using Whois.API;

    public class SerializationTestBase<T>
    {
        protected T DeSerialise(string resourceName)
        {
            var serializer = new XmlSerializer(typeof(T));
            // Encoding.ASCII replaces any non-ASCII character with '?' before parsing, so the
            // samples must stay ASCII to deserialise faithfully.
            var reader = new MemoryStream(Encoding.ASCII.GetBytes(Files.ResourceManager.GetString(resourceName)));
            return (T) serializer.Deserialize(reader); 
        }
    }

    public class WhoisTests : SerializationTestBase<WhoisRecord>
    {
        [Test]
        public void Google()
        {
            var record = DeSerialise("google");
            Assert.IsNotNull(record);
            VerifyResult(record);
        }
        [Test]
        public void Microsoft()
        {
            var record = DeSerialise("microsoft");
            Assert.IsNotNull(record);
            VerifyResult(record);
        }
        [Test]
        public void Yahoo()
        {
            var record = DeSerialise("yahoo");
            Assert.IsNotNull(record);
            VerifyResult(record);
        }
        [Test]
        public void Date()
        {
            var record = DeSerialise("UtcDate");
            Assert.IsNotNull(record);
            VerifyResult(record);
        }

        private static void VerifyResult(WhoisRecord record)
        {
            Assert.IsNotNull(record.RegistryData);
            Assert.IsNotNull(record.RegistryData.ExpiresDate);
            // A fixed cut-off is used rather than the current time, so these offline checks keep
            // passing as the stored samples age.
            Assert.GreaterOrEqual(record.RegistryData.ExpiresDate, new DateTime(2011, 1, 1));
        }
    }
}
