/*
 * Handles a page event by building an XmlService from app settings, looking up the domain typed
 * into the Domain text box, and showing the returned name and expiry date in two labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Whois.API;
using System.Configuration;
using Whois.API.Model;

namespace WWW
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void CheckDomain(object sender, EventArgs e)
        {
            XmlService service = new XmlService(ConfigurationManager.AppSettings["username"],
                       ConfigurationManager.AppSettings["password"], ConfigurationManager.AppSettings["urlformat"]);
            var response = service.GetResponse(Domain.Text);

            // A null response leaves both labels showing their earlier text.
            if (response == null)
                return;

            DomainName.Text = response.DomainName;
            // When RegistryData is null, the ?. makes the whole expression null, so the label
            // shows nothing.
            DomainExpires.Text = response.RegistryData?.ExpiresDate.ToString();
        }
    }
}
