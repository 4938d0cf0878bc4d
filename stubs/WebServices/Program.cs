// Stand-in for the web services the pharmacy service calls through its SOAP proxies: Salamat
// Insurance's authentication and prescription management, Iran Insurance's obligation inquiry and
// registerCost, and the ElvoNex sync server. One HttpListener on 127.0.0.1 answers SOAP 1.1 posts
// to any path. getToken, doRecieptPrescription, registerCost and CheckPharmacySupport are computed
// from the request (the pharmacy's support is never active); any other operation is answered from
// the data folder: <operation>.<first argument>.xml, else <operation>.xml, else an empty result.
// Usage: mono WebServices.exe [prefix] [data folder], by default http://127.0.0.1:8731/ and ./data
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WebServices
{
    public static class Program
    {
        private const string Envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>{0}</soap:Body></soap:Envelope>";

        private static string _data;

        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8731/");
            _data = args.Length > 1 ? args[1] : "data";
            listener.Start();
            Console.WriteLine("Listening on " + string.Join(", ", listener.Prefixes));
            while (true)
            {
                var context = listener.GetContext();
                string body;
                try
                {
                    body = Answer(XDocument.Load(context.Request.InputStream));
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
                }
                var bytes = Encoding.UTF8.GetBytes(string.Format(Envelope, body));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Answer(XDocument request)
        {
            var operation = request.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            var name = operation.Name.LocalName;
            var ns = operation.Name.NamespaceName;
            Func<string, string> arg = n => operation.Descendants().FirstOrDefault(e => e.Name.LocalName == n)?.Value ?? "";
            Console.WriteLine(name);
            switch (name)
            {
                case "getToken":
                    if (arg("userName") == "" || arg("password") == "")
                        throw new Exception("Invalid user name or password");
                    return $"<getTokenResponse xmlns=\"{ns}\"><return xmlns=\"\">TOKEN-{arg("terminalId")}-{SecurityElement.Escape(arg("userName"))}</return></getTokenResponse>";
                case "doRecieptPrescription":
                    var answer = !arg("tokenId").StartsWith("TOKEN-" + arg("terminalId") + "-") ? (-1L, "Invalid token")
                        : !Regex.IsMatch(arg("nationalCode"), @"^\d{10}$") || !operation.Descendants().Any(e => e.Name.LocalName == "drugCode")
                            ? (-2L, "Invalid prescription") : (100000 + long.Parse(arg("prescriptionId")), "Received");
                    return $"<doRecieptPrescriptionResponse xmlns=\"{ns}\"><return xmlns=\"\"><result>{answer.Item1}</result><resultMessage>{answer.Item2}</resultMessage></return></doRecieptPrescriptionResponse>";
                case "registerCostRequest":
                    var valid = Regex.IsMatch(arg("nationalCode"), @"^\d{10}$") && long.Parse(arg("insuranceCost")) >= 0 && long.Parse(arg("insuranceCost")) <= long.Parse(arg("totalCost"));
                    return $"<registerCostResponse xmlns=\"{ns}\"><resultCode>{(valid ? 0 : -1)}</resultCode><resultMessage>{(valid ? "Registered" : "Invalid cost")}</resultMessage>" +
                           (valid ? $"<trackingCode>{arg("nationalCode")}{arg("prescriptionDate").Replace("/", "")}{arg("totalCost")}</trackingCode>" : "") + "</registerCostResponse>";
                case "CheckPharmacySupport":
                    return $"<CheckPharmacySupportResponse xmlns=\"{ns}\"><CheckPharmacySupportResult>false</CheckPharmacySupportResult></CheckPharmacySupportResponse>";
            }
            var bare = name.EndsWith("Request");
            name = bare ? name.Substring(0, name.Length - 7) : name;
            var key = operation.Elements().FirstOrDefault()?.Value;
            var file = new[] { $"{name}.{key}.xml", $"{name}.xml" }.Select(f => Path.Combine(_data, f)).FirstOrDefault(File.Exists);
            var content = file == null ? "" : File.ReadAllText(file);
            return bare
                ? $"<{name}Response xmlns=\"{ns}\">{content}</{name}Response>"
                : $"<{name}Response xmlns=\"{ns}\"><{name}Result>{content}</{name}Result></{name}Response>";
        }
    }
}
