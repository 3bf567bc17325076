/*
 * Declares sealed, property-only classes that carry request, configuration and result values.
 * BridgeConfig's constructor is the only code with behavior, so no other value here is checked,
 * converted or given a default when it is set.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace FenteRio
{
    public sealed class SignRequest
    {
        public string company_id { get; set; }
        public string xml { get; set; }
        public string thumbprint { get; set; }
        public string referenceId { get; set; }
        public string signatureAlgorithm { get; set; }
        public string digestAlgorithm { get; set; }
        public string canonicalization { get; set; }
    }

    public sealed class CertificateSelectRequest
    {
        public string company_id { get; set; }
        public string thumbprint { get; set; }
    }

    public sealed class FiscalRequest
    {
        public string company_id { get; set; }
        public string thumbprint { get; set; }
        public string documentType { get; set; }
        public string action { get; set; }
        public string url { get; set; }
        public string method { get; set; }
        public string xml { get; set; }
        public string referenceId { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays null and can be told apart from an explicit false,
        /// unlike the plain bool members below.
        /// </summary>
        public bool? signXml { get; set; }
        public string signatureAlgorithm { get; set; }
        public string digestAlgorithm { get; set; }
        public string canonicalization { get; set; }
        public string contentType { get; set; }
        public string soapAction { get; set; }
        public string transport { get; set; }
        public string soapNamespace { get; set; }
        public string soapService { get; set; }
        public string soapMessageName { get; set; }
        /// <summary>
        /// This and the next two members are value types, so if never assigned they read as false,
        /// false and 0.
        /// </summary>
        public bool includeAction { get; set; }
        public bool forceHttp1 { get; set; }
        public int timeoutSeconds { get; set; }
        /// <summary>
        /// Stays null unless assigned, since no dictionary is created for it.
        /// </summary>
        public Dictionary<string, string> headers { get; set; }
    }

    public sealed class BridgeConfig
    {
        /// <summary>
        /// Keeps the case-insensitive comparer only while the constructor's instance is in place;
        /// assigning a new dictionary to this property replaces that comparer.
        /// </summary>
        public Dictionary<string, string> company_certificates { get; set; }
        public string default_certificate { get; set; }
        public BridgeConfig()
        {
            // With OrdinalIgnoreCase, keys differing only in letter case are one entry: Add with
            // both throws ArgumentException, while the indexer overwrites the first.
            company_certificates = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Starts as an empty string rather than null.
            default_certificate = "";
        }
    }

    public sealed class HttpResult
    {
        public int status_code { get; set; }
        public string content_type { get; set; }
        public string body { get; set; }
        public long elapsed_ms { get; set; }
        /// <summary>
        /// Like the request headers, this is null until something assigns it.
        /// </summary>
        public Dictionary<string, string> headers { get; set; }
    }

    /// <summary>
    /// The bool flags are independent properties, so any combination of ok and the five status
    /// flags can be set together.
    /// </summary>
    public sealed class NormalizedFiscalResult
    {
        public bool ok { get; set; }
        public string cstat { get; set; }
        public string xmotivo { get; set; }
        public string protocolo { get; set; }
        public string chave_acesso { get; set; }
        public bool autorizada { get; set; }
        public bool cancelada { get; set; }
        public bool encerrada { get; set; }
        public bool inutilizada { get; set; }
        public bool carta_correcao { get; set; }
        public string xml_nfse { get; set; }
    }
}
