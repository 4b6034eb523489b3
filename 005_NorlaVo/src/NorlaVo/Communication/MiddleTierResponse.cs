/*
 * Immutable result of one middle-tier exchange. Success depends only on whether an error message
 * is present, and the reply's first child node can be deserialized into a model.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NorlaVo.Communication
{
    public class MiddleTierResponse
    {
        public MiddleTierResponse(XElement Response, string Envelope, string ErrorMessage)
        {
            IsSuccess = String.IsNullOrEmpty(ErrorMessage);
            this.ErrorMessage = ErrorMessage;
            this.Response = Response;
            this.Envelope = Envelope;
        }

        public bool IsSuccess  { get; private set; }

        public string ErrorMessage { get; private set; }

        public XElement Response { get; private set; }

        public string Envelope { get; private set; }

        public T GetResponseObject<T>()
        {
            // A failure or a missing Response yields default(T), which is null for reference
            // types, rather than an exception.
            if (!IsSuccess || Response == null)
                return default(T);


            using (var reader = Response.FirstNode.CreateReader())
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                // CanDeserialize checks the root element against the root XmlSerializer expects
                // for T; a mismatch throws.
                if (!xmlSerializer.CanDeserialize(reader))
                {
                    throw new Exception("Unable to parse object");
                }

                return (T)xmlSerializer.Deserialize(reader);
            }
        }
    }
}
