/*
 * Builds an HTML fragment from a bank's response: the encoded bank code on the first line, then
 * one encoded "name: value" line for each entry.
 */
using System.Collections.Specialized;
using System.Text;
using System.Web;

namespace FT.iNetNet
{
    public static class CommonMethods
    {
        public static string ProcessBankResponse(string pageName, string bankCode, NameValueCollection response, string referrer)
        {
            StringBuilder html = new StringBuilder(HttpUtility.HtmlEncode(bankCode) + "<br/>");
            // Enumerating a NameValueCollection yields its keys; the indexer joins several values
            // under one key with commas.
            foreach (string name in response)
            {
                html.Append(HttpUtility.HtmlEncode(name) + ": " + HttpUtility.HtmlEncode(response[name]) + "<br/>");
            }
            return html.ToString();
        }
    }
}
