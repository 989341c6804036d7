using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Security.Cryptography;

public class PaymentGateway_ResultIOB : FT.BasePageUI, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlGenericControl divTransactionStatus;
    protected HtmlForm frmResultIOB;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Runs only on the first request, not on postbacks; the bank's reply is read from the posted
    /// form fields, so a request with no form fields leaves the status area unchanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                #region Retrieve Response from Bank
                NameValueCollection objParameterCollection = Request.Form;
                if (objParameterCollection.Count > 0)
                {
                    FT.LogWriter.WriteLog("ResultIOB.aspx", "Page_Load", Convert.ToString(Request.UrlReferrer), "PG");
                    // Logs the referrer and then the posted fields in URL-decoded form before
                    // processing, so the raw reply is kept even if processing fails.
                    FT.LogWriter.WriteLog("ResultIOB.aspx", "Page_Load", HttpUtility.UrlDecode(objParameterCollection.ToString()), "PG");
                    // Passes the page name, the "IOB" bank code, the fields and the referrer to
                    // the shared handler, and renders the HTML it returns as the transaction
                    // status.
                    divTransactionStatus.InnerHtml = FT.iNetNet.CommonMethods.ProcessBankResponse("ResultIOB.aspx", "IOB", objParameterCollection, Convert.ToString(Request.UrlReferrer));
                }
                #endregion
            }
            catch (Exception err)
            {
                // Errors are only logged and the page still renders, with no status text set.
                FT.LogWriter.WriteLog("ResultIOB.aspx", "Page_Load", err.ToString(), "PG");
            }
        }
    }

    #region Decrypt Methods
    /// <summary>
    /// Reads the ciphertext from Base64 and turns the key string into a 32-byte SHA-256 digest,
    /// which fits the 256-bit key size. The decrypted bytes are read as UTF-8.
    /// </summary>
    public string Decrypt(string encryptedText, string key, string iv)
    {
        byte[] encryptedData = Convert.FromBase64String(encryptedText);
        byte[] secretKey = getHashSha256(key);

        return Encoding.UTF8.GetString(Decrypt(encryptedData
           , GetRijndaelManaged(secretKey, iv)));
    }

    public byte[] Decrypt(byte[] encryptedData, RijndaelManaged rijndaelManaged)
    {
        // Throws a CryptographicException if the PKCS7 padding does not check out, which is the
        // usual result of a wrong key or IV.
        return rijndaelManaged.CreateDecryptor()
           .TransformFinalBlock(encryptedData, 0, encryptedData.Length);
    }

    public byte[] getHashSha256(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        SHA256Managed sha256 = new SHA256Managed();
        return sha256.ComputeHash(bytes);
    }

    /// <summary>
    /// KeySize is set before Key because setting KeySize clears any key already set. The IV string
    /// must encode to exactly 16 bytes (one 128-bit block), for example 16 ASCII characters, or
    /// setting IV throws.
    /// </summary>
    public RijndaelManaged GetRijndaelManaged(byte[] secretKey, string iv)
    {
        return new RijndaelManaged
        {
            Mode = CipherMode.CBC,
            Padding = PaddingMode.PKCS7,
            KeySize = 256,
            BlockSize = 128,
            Key = secretKey,
            IV = Encoding.UTF8.GetBytes(iv)
        };
    }
    #endregion
}
