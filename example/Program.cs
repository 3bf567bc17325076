using System;
using System.Web.Script.Serialization;

namespace FenteRio
{
    /// <summary>
    /// Records each argument's certificate choice, then reads one FiscalRequest from standard
    /// input and prints the certificate and options that it would be sent with.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var json = new JavaScriptSerializer();
            var config = new BridgeConfig();
            foreach (string arg in args)
            {
                var select = json.Deserialize<CertificateSelectRequest>(arg);
                config.company_certificates[select.company_id] = select.thumbprint;
            }
            var request = json.Deserialize<FiscalRequest>(Console.In.ReadToEnd());
            string thumbprint = request.thumbprint;
            if (string.IsNullOrEmpty(thumbprint) && (request.company_id == null
                || !config.company_certificates.TryGetValue(request.company_id, out thumbprint)))
            {
                thumbprint = config.default_certificate;
            }
            Console.WriteLine(json.Serialize(new
            {
                request.company_id,
                thumbprint,
                request.signXml,
                request.timeoutSeconds
            }));
        }
    }
}
