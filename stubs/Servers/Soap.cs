// Stands in for the SOAP 1.1 web services: the main web service (licence operations always refuse), Utilities and MobileDemo.
using System;
using System.Linq;
using System.Xml.Linq;
using SolveTia;

namespace Servers
{
    public static class Soap
    {
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";

        public static Reply Handle(string soapAction, string body)
        {
            var call = XDocument.Parse(body).Root.Element(Env + "Body").Elements().First();
            var ns = call.Name.Namespace;
            string op = call.Name.LocalName;
            string[] args = call.Elements().Select(e => e.Value).ToArray();
            string Arg(string name) => (string)call.Element(ns + name) ?? "";
            switch (op)
            {
                case "GetLicenseInformation":
                case "UpdateLicenseMW":
                case "RecoverLicensePassword":
                case "GetDetailsByServerID":
                    State.Record("licence", Arg("Email"), op + " refused");
                    return Fault("Client", "License refused: " + op + " is not available.");
                case "CheckVersion":
                    if (!State.Serves(Arg("ServerID"))) return Fault("Client", "Unknown server ID " + Arg("ServerID"));
                    return Answer(op, ns, new XElement(ns + "CheckVersionResult", State.D.ClientVersion));
                case "MobileFeedback":
                    State.Record("feedback", string.Join(" / ", args.Skip(1).Take(args.Length - 2)), args.LastOrDefault());
                    return Answer(op, ns, null);
                case "CreateTech":
                    var techs = State.D.Settings.Technicians;
                    var tech = new Tech { Number = State.Next(techs.Select(t => t.Number), 900), Name = "Demo Technician" };
                    techs.Add(tech);
                    State.D.Users.RemoveAll(u => u.Name == "demo");
                    State.D.Users.Add(new User { Name = "demo", Password = "demo", Tech = tech.Number });
                    return Answer(op, ns, new XElement(ns + "CreateTechResult", tech.Number));
                case "Echo":
                    return Answer(op, ns, new XElement(ns + "EchoResult", args.FirstOrDefault()));
                default:
                    return Fault("Client", op + " is not implemented by this server.");
            }
        }

        static Reply Answer(string op, XNamespace ns, XElement result) =>
            new Reply { Body = new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Env.NamespaceName),
                new XElement(Env + "Body", new XElement(ns + (op + "Response"), result))).ToString(SaveOptions.DisableFormatting) };

        static Reply Fault(string code, string text) =>
            new Reply { Status = 500, Body = new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Env.NamespaceName),
                new XElement(Env + "Body", new XElement(Env + "Fault", new XElement("faultcode", "soap:" + code), new XElement("faultstring", text)))).ToString(SaveOptions.DisableFormatting) };
    }
}
