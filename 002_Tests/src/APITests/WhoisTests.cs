/*
 * Exercises the XML whois client against a live service and checks its exception type. Before each
 * test, a shared base fixture reads the account name, password and URL template from app settings,
 * so every live test depends on those keys being configured. Each test builds its own XmlService
 * and requests one domain. A successful lookup must return registry data with an expiry date, and
 * some tests also require that date to be in the future. Invalid names must raise
 * WhoisApiException with the service's message in MessageDetailed. Separate tests build the
 * exception directly from an ErrorMessage XML document and check that the password is masked in
 * URL errors.
 */
using System.Xml;
using Whois.API.Model;

namespace Tests.APITests
{
    using System;
    using System.Configuration;
    using NUnit.Framework;
    using Whois.API;

    /// <summary>
    /// The class is abstract, so NUnit runs it only through derived fixtures, and this SetUp runs
    /// before every test in those fixtures.
    /// </summary>
    [TestFixture]
    public abstract class APITestBase
    {
        protected string Username { get; private set; }
        protected string Password { get; private set; }
        protected string UrlFormat { get; private set; }

        [SetUp]
        protected virtual void SetUp()
        {
            // AppSettings returns null for a missing key rather than throwing, so a missing
            // setting only shows up later, when the service is used.
            Username = ConfigurationManager.AppSettings["username"];
            Password = ConfigurationManager.AppSettings["password"];
            UrlFormat = ConfigurationManager.AppSettings["urlformat"];
        }
    }

    public class WhoisTests : APITestBase
    {
        [Test]
        public void CoUkDomain()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            var result = service.GetResponse("sample-hotel.example");
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.RegistryData);
            // ExpiresDate is checked separately from RegistryData, so a record whose expiry text
            // could not be parsed fails at this line.
            Assert.IsNotNull(result.RegistryData.ExpiresDate);
            Assert.IsNotNull(result.RegistryData.StrippedText);
        }

        [Test]
        public void ComDomain()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            var result = service.GetResponse("other-hotel.example");
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.RegistryData);
            Assert.IsNotNull(result.RegistryData.ExpiresDate);
            Assert.IsNotNull(result.RegistryData.StrippedText);
        }

        [Test]
        public void Microsoft()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            var result = service.GetResponse("microsoft.com");
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.RegistryData);
            Assert.IsNotNull(result.RegistryData.ExpiresDate);
            // The date is compared with the current clock, so this test passes only while the live
            // record's expiry is still in the future.
            Assert.GreaterOrEqual(result.RegistryData.ExpiresDate, DateTime.Now, "Oh darn, Microsoft domain expired");
        }

        [Test]
        public void Google()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            var result = service.GetResponse("google.com");
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.RegistryData);
            Assert.IsNotNull(result.RegistryData.ExpiresDate);
            Assert.GreaterOrEqual(result.RegistryData.ExpiresDate, DateTime.Now, "Gooooooooo expired");
        }

        [Test]
        public void Twitter()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            var result = service.GetResponse("twitter.com");
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.RegistryData);
            Assert.IsNotNull(result.RegistryData.ExpiresDate);
            Assert.GreaterOrEqual(result.RegistryData.ExpiresDate, DateTime.Now, ":-D");
        }

        [Test]
        public void ErrorDocument()
        {
            var service = new XmlService(Username, Password, UrlFormat);
            // The leading dot makes the name invalid, and the service's own message text is
            // expected to come through MessageDetailed unchanged.
            var ex = Assert.Throws<WhoisApiException>(() => service.GetResponse(".foo.com"));
            Assert.AreEqual("'.foo.com' is an invalid domain name", ex.MessageDetailed);
            // A reserved character in the domain reaches the service intact, not cutting off the query.
            ex = Assert.Throws<WhoisApiException>(() => service.GetResponse("foo.com#bar"));
            Assert.AreEqual("'foo.com#bar' is an invalid domain name", ex.MessageDetailed);
        }
    }

    [TestFixture]
    public class WhoisApiExceptionTests
    {
        [Test]
        public void XmlConstructor()
        {
            var xml = new XmlDocument();
            xml.LoadXml(@"<ErrorMessage><msg>'.foo.com' is an invalid domain name</msg></ErrorMessage>");
            // The message sits in a msg element under ErrorMessage, and MessageDetailed must
            // return exactly that text.
            var ex = new WhoisApiException(xml, null);
            Assert.AreEqual("'.foo.com' is an invalid domain name", ex.MessageDetailed);
        }

        [Test]
        public void UrlErrorHidesPassword()
        {
            // An unusable URL template makes the request fail. The exception message must show the
            // *** mask and must not contain the password given here.
            var service = new XmlService("user", "secret-password", "not a url {0} {1} {2}");
            var ex = Assert.Throws<WhoisApiException>(() => service.GetResponse("google.com"));
            StringAssert.Contains("***", ex.Message);
            StringAssert.DoesNotContain("secret-password", ex.Message);
        }
    }
}
