/*
 * Checks the JSON contract of the request, config and result types through JavaScriptSerializer:
 * how absent fields and a header map are read, how a company's certificate is looked up, and that
 * a result serializes under its own field names and reads back.
 */
using System.Web.Script.Serialization;
using Xunit;

namespace FenteRio
{
    public class ContractTests
    {
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();

        [Fact]
        public void RequestReadsAbsentFieldsAndHeaders()
        {
            var absent = json.Deserialize<FiscalRequest>("{\"company_id\":\"A1\",\"headers\":{\"X-Key\":\"v\"}}");
            // signXml is nullable, so an absent field stays null, while timeoutSeconds falls to 0.
            Assert.Null(absent.signXml);
            Assert.Equal(0, absent.timeoutSeconds);
            Assert.Equal("v", absent.headers["X-Key"]);
            // An explicit false must arrive as a value, not as null.
            Assert.False(json.Deserialize<FiscalRequest>("{\"signXml\":false}").signXml.Value);
        }

        [Fact]
        public void ConfigMatchesCompanyIgnoringCase()
        {
            var select = json.Deserialize<CertificateSelectRequest>("{\"company_id\":\"Acme\",\"thumbprint\":\"AB12\"}");
            var config = new BridgeConfig();
            config.company_certificates[select.company_id] = select.thumbprint;
            // The entry was stored under "Acme", so this lookup passes only if the dictionary
            // compares keys ignoring case.
            Assert.Equal("AB12", config.company_certificates["ACME"]);
        }

        [Fact]
        public void ResultRoundTripsUnderItsFieldNames()
        {
            var result = new NormalizedFiscalResult { ok = true, cstat = "100", xmotivo = "Autorizado", chave_acesso = "3524", autorizada = true };
            string text = json.Serialize(result);
            Assert.Contains("\"cstat\":\"100\"", text);
            Assert.Contains("\"chave_acesso\":\"3524\"", text);
            var back = json.Deserialize<NormalizedFiscalResult>(text);
            Assert.Equal("Autorizado", back.xmotivo);
            // cancelada was never set, so it must read back as false.
            Assert.True(back.autorizada && back.ok && !back.cancelada);
        }
    }
}
