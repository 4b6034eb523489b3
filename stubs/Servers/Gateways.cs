// Stands in for the card payment gateways of 002 (Clearent REST/JSON, MerchantWare hosted page): every charge is declined.
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolveTia.Clearent.Response;

namespace Servers
{
    public static class Gateways
    {
        public static Reply Clearent(string method, string path, string body)
        {
            var request = body.Trim().StartsWith("{") ? JObject.Parse(body) : new JObject();
            var amount = (string)request["amount"] ?? "0.00";
            var order = (string)request["order-id"] ?? "";
            ClearentResponse r;
            if (method == "POST" && path == "/rest/v2/transactions")
                r = Declined("transaction", new Payload { Transaction = new CreditTransaction { Amount = amount, OrderId = order, Type = (string)request["type"], DisplayMessage = "Transaction declined", Result = "DECLINED", ResultCode = "005" } });
            else if (method == "POST" && path == "/rest/v2/ach/transactions")
                r = Declined("ach-transaction", new Payload { AchTransaction = new CheckTransaction { Amount = amount, OrderId = order, Type = (string)request["type"], DisplayMessage = "Transaction declined", Status = "DECLINED" } });
            else
                r = Declined("error", new Payload { Error = new Error { ErrorMessage = "No such record: " + path.Split('/').Last(), ResultCode = "404" } });
            State.Record("payment", "Clearent", method + " " + path + " " + amount + " declined");
            return new Reply { Status = 402, ContentType = "application/json", Body = JsonConvert.SerializeObject(r, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }) };
        }

        static ClearentResponse Declined(string type, Payload p)
        {
            p.PayloadType = type;
            return new ClearentResponse { Code = ClearentResponse.Constants.Code.BusinessException, Status = ClearentResponse.Constants.Status.Failure, ExchangeId = Guid.NewGuid().ToString(), Payload = p };
        }

        // The hosted page answers the posted form by redirecting to RedirectLocation with the declined result.
        public static Reply MerchantWare(string form)
        {
            var f = form.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].ToLowerInvariant(), p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
            string Get(string k) => f.TryGetValue(k, out var v) ? v : "";
            State.Record("payment", "MerchantWare", Get("transtype") + " " + Get("amount") + " order " + Get("ordernumber") + " declined");
            var result = "status=DECLINED&transactionid=" + Uri.EscapeDataString(Get("transactionid"));
            if (Get("redirectlocation") == "")
                return new Reply { ContentType = "text/plain", Body = result };
            return new Reply { Status = 302, ContentType = "text/plain", Body = result, Location = Get("redirectlocation") + (Get("redirectlocation").Contains("?") ? "&" : "?") + result };
        }
    }
}
