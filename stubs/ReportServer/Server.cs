// Stand-in for the Reporting Services report server: answers ListChildren, GetItemParameters
// and CreateSubscription of ReportService2010.asmx by SOAP over HttpListener, over a folder
// of .rdl report definitions, and keeps the subscriptions it creates in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ReportServer
{
    public class Subscription
    {
        public string Id, Report, Description, EventType, MatchData;
        public Dictionary<string, string> ExtensionParameters = new Dictionary<string, string>();
        public Dictionary<string, string> Parameters = new Dictionary<string, string>();
    }

    public class Server
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Rs = "http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer";
        private static readonly XNamespace Errors = "http://www.microsoft.com/sql/reportingservices";
        /// <summary>
        /// No authentication scheme is set, so requests are accepted anonymously and the client's
        /// Windows credentials go unused, unlike a report server using Windows authentication.
        /// </summary>
        private readonly HttpListener Listener = new HttpListener();
        private readonly string Catalog;
        public readonly List<Subscription> Subscriptions = new List<Subscription>();

        // prefix: such as http://localhost/ReportServer/; catalog: the folder of .rdl files.
        public Server(string prefix, string catalog)
        {
            Listener.Prefixes.Add(prefix);
            Catalog = Path.GetFullPath(catalog).TrimEnd(Path.DirectorySeparatorChar);
        }

        public static void Main(string[] args)
        {
            var server = new Server(args.Length > 0 ? args[0] : "http://localhost/ReportServer/", args.Length > 1 ? args[1] : "stubs/ReportServer/catalog/");
            server.Start();
            Console.WriteLine("Report server stand-in listening at " + server.Listener.Prefixes.First() + "ReportService2010.asmx over " + server.Catalog);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop() => Listener.Close();

        private void Serve()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                XElement body;
                try
                {
                    var request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    body = new XElement(Rs + (request.Name.LocalName + "Response"), Answer(request));
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    string code = ex is FaultException fault ? fault.Code : "rsInternalError";
                    body = new XElement(Soap + "Fault",
                        new XElement("faultcode", "soap:Server"),
                        new XElement("faultstring", ex.Message),
                        new XElement("detail", new XElement(Errors + "ErrorCode", code), new XElement(Errors + "Message", ex.Message)));
                }
                var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
                byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private XElement Answer(XElement request)
        {
            string itemPath = (string)request.Element(Rs + "ItemPath");
            switch (request.Name.LocalName)
            {
                case "ListChildren":
                    return ListChildren(itemPath, (bool)request.Element(Rs + "Recursive"));
                case "GetItemParameters":
                    // Only name, type, AllowBlank, prompt and visibility are returned. The real
                    // GetItemParameters also reports nullability, default values and valid values.
                    return new XElement(Rs + "Parameters", ReportParameters(itemPath).Select(p => new XElement(Rs + "ItemParameter",
                        new XElement(Rs + "Name", (string)p.Attribute("Name")),
                        new XElement(Rs + "ParameterTypeName", Child(p, "DataType")),
                        new XElement(Rs + "AllowBlank", Child(p, "AllowBlank") == "true"),
                        new XElement(Rs + "Prompt", Child(p, "Prompt")),
                        new XElement(Rs + "PromptUser", Child(p, "Hidden") != "true"))));
                case "CreateSubscription":
                    return new XElement(Rs + "SubscriptionID", CreateSubscription(itemPath, request));
                default:
                    throw new FaultException("rsOperationNotSupported", "The operation " + request.Name.LocalName + " is not supported.");
            }
        }

        private XElement ListChildren(string itemPath, bool recursive)
        {
            string folder = Path.Combine(Catalog, itemPath.TrimStart('/'));
            if (!Directory.Exists(folder))
                throw NotFound(itemPath);
            var option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            var folders = Directory.GetDirectories(folder, "*", option).Select(path => CatalogItem(path, Path.GetFileName(path), "Folder"));
            var reports = Directory.GetFiles(folder, "*.rdl", option).Select(path => CatalogItem(path.Substring(0, path.Length - 4), Path.GetFileNameWithoutExtension(path), "Report"));
            return new XElement(Rs + "CatalogItems", folders.Concat(reports).OrderBy(item => (string)item.Element(Rs + "Path"), StringComparer.Ordinal));
        }

        private XElement CatalogItem(string path, string name, string typeName) => new XElement(Rs + "CatalogItem",
            new XElement(Rs + "Name", name),
            new XElement(Rs + "Path", path.Substring(Catalog.Length).Replace(Path.DirectorySeparatorChar, '/')),
            new XElement(Rs + "TypeName", typeName));

        private IEnumerable<XElement> ReportParameters(string itemPath)
        {
            string file = Path.Combine(Catalog, itemPath.TrimStart('/')) + ".rdl";
            if (!File.Exists(file))
                throw NotFound(itemPath);
            return XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "ReportParameter").ToList();
        }

        private static string Child(XElement parent, string localName) => parent.Elements().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

        private static FaultException NotFound(string itemPath) => new FaultException("rsItemNotFound", "The item '" + itemPath + "' cannot be found.");

        private string CreateSubscription(string itemPath, XElement request)
        {
            var names = ReportParameters(itemPath).Select(p => (string)p.Attribute("Name")).ToList();
            var settings = request.Element(Rs + "ExtensionSettings");
            string extension = (string)settings?.Element(Rs + "Extension");
            // Only the email extension is accepted here, while a real report server also offers
            // other delivery extensions, such as file share delivery.
            if (extension != "Report Server Email")
                throw new FaultException("rsDeliveryExtensionNotFound", "The delivery extension '" + extension + "' is not supported.");
            string matchData = (string)request.Element(Rs + "MatchData");
            var schedule = XElement.Parse(matchData);
            string start = (string)schedule.Element("StartDateTime");
            if (schedule.Name != "ScheduleDefinition" || !DateTimeOffset.TryParseExact(start, "yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                throw new FaultException("rsInvalidScheduleDefinition", "The schedule's StartDateTime '" + start + "' is not a date and time with an offset.");
            var subscription = new Subscription
            {
                Id = Guid.NewGuid().ToString(),
                Report = itemPath,
                Description = (string)request.Element(Rs + "Description"),
                EventType = (string)request.Element(Rs + "EventType"),
                MatchData = matchData
            };
            // Email settings are stored exactly as sent, and report parameters are checked only by
            // name. A real server also validates the delivery settings and the parameter values.
            foreach (var value in ParameterValues(settings.Element(Rs + "ParameterValues")))
                subscription.ExtensionParameters[value.Key] = value.Value;
            foreach (var value in ParameterValues(request.Element(Rs + "Parameters")))
            {
                if (!names.Contains(value.Key))
                    throw new FaultException("rsUnknownReportParameter", "The report parameter '" + value.Key + "' is not defined in " + itemPath + ".");
                subscription.Parameters[value.Key] = value.Value;
            }
            // Subscriptions are only recorded here. Nothing runs them or sends mail, unlike a real
            // server, which delivers on the schedule.
            lock (Subscriptions)
                Subscriptions.Add(subscription);
            Console.WriteLine("Subscription " + subscription.Id + " on " + itemPath + ": " + subscription.Description);
            return subscription.Id;
        }

        // The named ParameterValue elements of a list; a nil or unnamed one is passed over.
        private static IEnumerable<KeyValuePair<string, string>> ParameterValues(XElement list) =>
            from value in list?.Elements(Rs + "ParameterValue") ?? Enumerable.Empty<XElement>()
            let name = (string)value.Element(Rs + "Name")
            where !string.IsNullOrEmpty(name)
            select new KeyValuePair<string, string>(name, (string)value.Element(Rs + "Value"));
    }

    public class FaultException : Exception
    {
        public readonly string Code;

        public FaultException(string code, string message) : base(message)
        {
            Code = code;
        }
    }
}
