/*
 * Defines the exception types the REST layer reports, and an HTTP transaction that posts request
 * XML to the middle tier. Transaction starts an asynchronous POST. Its callbacks chain from
 * writing the request stream to reading the response and end in ProcessResponse, which sets either
 * _response or _exception and then _isFinished. RunTransaction polls that flag every 20 ms until
 * it is set, the 30 s limit passes, or cancellation is requested. CancelTransaction cancels the
 * token and aborts any request still tracked in _webRequestHelper. These fields are shared between
 * the callback threads and the polling loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolveTia;
using NorlaVo.Communication;

namespace NorlaVo.RestControllers
{
    /// <summary>
    /// Raised for transport failures, HTTP error replies, timeouts, and unexpected exceptions
    /// during a request.
    /// </summary>
    public class RestCommunicationException : Exception
    {
        public RestCommunicationException()
        {
        }

        public RestCommunicationException(string message)
            : base(message)
        {
        }

        public RestCommunicationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Raised when a reply has no escmsg text or cannot be parsed as XML.
    /// </summary>
    public class RestInvalidResponseException : Exception
    {
        public RestInvalidResponseException()
        {
        }

        public RestInvalidResponseException(string message)
            : base(message)
        {
        }

        public RestInvalidResponseException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Raised when a transaction is cancelled, either by the polling loop or by ProcessResponse.
    /// </summary>
    public class RestTaskCanceledException : Exception
    {
        public RestTaskCanceledException()
        {
        }

        public RestTaskCanceledException(string message)
            : base(message)
        {
        }

        public RestTaskCanceledException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Raised when the server reply carries a Result other than Success.
    /// </summary>
    public class RestConnectionServerException : Exception
    {
        public RestConnectionServerException()
        {
        }

        public RestConnectionServerException(string message)
            : base(message)
        {
        }

        public RestConnectionServerException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Raised before any request is sent when no server ID is configured.
    /// </summary>
    public class RestValidationException : Exception
    {
        public RestValidationException()
        {
        }

        public RestValidationException(string message)
            : base(message)
        {
        }

        public RestValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    public class HttpWebClientTransaction : TransactionBase, ITransaction
    {
        #region Private helper objects
        
        /// <summary>
        /// Travels as the async state through both callbacks, so each one knows which request and
        /// XML it is handling.
        /// </summary>
        private class RequestHelper
        {
            public string RequestXML { get; set; }
            public HttpWebRequest WebRequest { get; set; }
        }

        /// <summary>
        /// RunTransaction creates it anew for each run; it is null until the first run.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource { get; set; }

        /// <summary>
        /// Non-null only while a request can still be aborted; the callbacks clear it once a
        /// response arrives or writing the request fails.
        /// </summary>
        private RequestHelper _webRequestHelper { get; set; }

        #endregion

        #region Cancel action

        /// <summary>
        /// This can be called before RunTransaction has created a token source and after the
        /// request has finished, so both references are checked for null. The polling loop and
        /// ProcessResponse then report the cancellation.
        /// </summary>
        public void CancelTransaction()
        {
            if(_cancellationTokenSource != null) _cancellationTokenSource.Cancel();

            var oHelper = _webRequestHelper;
            if (oHelper != null) oHelper.WebRequest.Abort();
        }

        #endregion


        private bool _isFinished;
        private Exception _exception;

        private MiddleTierResponse _response;

        /// <summary>
        /// Turns the callback-driven request into an awaitable call. Transaction may finish at once
        /// (missing server ID), in which case the loop is skipped and the stored exception is
        /// thrown.
        /// </summary>
        public async Task<MiddleTierResponse> RunTransaction(string szRequestXML, string szWaitFor)
        {
            _cancellationTokenSource = new CancellationTokenSource();

            Transaction(szRequestXML, szWaitFor);

            int iTotalDelay = 0;

            while (!_isFinished)
            {
                //if exceeds timeout (currently 30 s) report
                if (iTotalDelay > 30000)
                {
                    var oPendingHelper = _webRequestHelper;
                    if (oPendingHelper != null) oPendingHelper.WebRequest.Abort();

                    throw new RestCommunicationException("Request timed out");
                }

                // Cancellation is checked only between delays, so a cancelled call ends within
                // about one 20 ms step.
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    throw new RestTaskCanceledException("Transaction canceled");
                }

                await Task.Delay(20);

                iTotalDelay += 20;
            }

            // Rethrows the exception stored by a callback on the awaiting caller's side.
            if (_exception != null) throw _exception;

            return _response;
        }

        public void Transaction(string szRequestXML, string szWaitFor)
        {
            // Without a server ID the request is not sent. The error is stored and the flag set,
            // so RunTransaction throws it without waiting.
            if (string.IsNullOrEmpty(RestBaseController.Credentials.ServerID))
            {
                _exception = new RestValidationException("Error running a transaction - No server ID was provided.");

                _isFinished = true;

                return;
            }

            // A client ID is created once and kept on the shared credentials, so later requests
            // send the same FromClientID.
            if (RestBaseController.Credentials.ClientID == Guid.Empty)
            {
                RestBaseController.Credentials.ClientID = Guid.NewGuid();
            }

            // The MIDDLETIER_URL environment variable, when set, takes priority over the URI
            // value.
            var oWebRequest = (HttpWebRequest)WebRequest.Create(Environment.GetEnvironmentVariable("MIDDLETIER_URL") ?? URI);
            oWebRequest.Method = "POST";
            oWebRequest.ContentType = "text/xml";
            oWebRequest.Headers["ToServerID"] = RestBaseController.Credentials.ServerID;
            oWebRequest.Headers["FromClientID"] = RestBaseController.Credentials.ClientID.ToString();
            oWebRequest.Headers["ClientType"] = "11";
            oWebRequest.Headers["WaitFor"] = szWaitFor;

            _webRequestHelper = new RequestHelper()
                                {
                                    RequestXML = szRequestXML,
                                    WebRequest = oWebRequest
                                };

            // Returns at once. The rest of the request happens in WebClient_GetRequestStream on a
            // callback thread.
            oWebRequest.BeginGetRequestStream(WebClient_GetRequestStream, _webRequestHelper);
        }

        #region Request methods

        private void WebClient_GetRequestStream(IAsyncResult result)
        {
            var oRequestHelper = result.AsyncState as RequestHelper;

            try
            {
                var oWebRequest = oRequestHelper.WebRequest;

                // Disposing the writer closes the request stream, which must happen before
                // BeginGetResponse is called.
                using (var oStreamWriter = new StreamWriter(oWebRequest.EndGetRequestStream(result)))
                {
                    oStreamWriter.Write(oRequestHelper.RequestXML);
                }

                oWebRequest.BeginGetResponse(WebClient_GetResponse, oRequestHelper);
            }
            catch (Exception ex)
            {
                // Clearing the helper here means a later cancel or timeout does not try to abort a
                // request that has already failed.
                _webRequestHelper = null;

                ProcessResponse(string.Empty, oRequestHelper, ex);
            }
        }

        private void WebClient_GetResponse(IAsyncResult result)
        {
            var oRequestHelper = result.AsyncState as RequestHelper;

            // Cleared before reading the reply, so once the response has arrived,
            // CancelTransaction and the timeout no longer abort it.
            _webRequestHelper = null;

            var oWebRequest = oRequestHelper.WebRequest;

            try
            {
                var response = oWebRequest.EndGetResponse(result);

                var szReply = string.Empty;

                using (var oStreamReader = new StreamReader(response.GetResponseStream()))
                {
                    szReply = oStreamReader.ReadToEnd();
                }

                ProcessResponse(szReply, oRequestHelper, null);
            }
            catch (Exception ex)
            {
                ProcessResponse(string.Empty, oRequestHelper, ex);
            }
        } 
        #endregion


        private void ProcessResponse(string szResponse, RequestHelper helper, Exception exception)
        {
            try
            {
                // Cancellation is checked first, so a cancelled run reports cancellation even when
                // the abort itself produced a WebException.
                if (_cancellationTokenSource != null)
                {
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        _exception = new RestTaskCanceledException("Transaction canceled");

                        _isFinished = true;
                        return;
                    }
                }

                XElement xeMessage = null;
                string szErrorMsg = string.Empty;
                string szEscmsgString = string.Empty;

                if (exception != null)
                {
                    if (exception is WebException)
                    {
                        // get exception message
                        WebException ex = exception as WebException;

                        // An HTTP error status still carries a body. That body becomes the
                        // message, or an empty message if reading it fails.
                        if (ex.Response is HttpWebResponse)
                        {
                            // if there is a response extract the message from the response
                            HttpWebResponse response = ex.Response as HttpWebResponse;

                            try
                            {
                                using (var strm = new StreamReader(response.GetResponseStream()))
                                {
                                    szErrorMsg = strm.ReadToEnd();
                                }
                            }
                            catch { } // swallow any errors reading the response and just say something went wrong on the server

                            _exception = new RestCommunicationException(szErrorMsg);

                            _isFinished = true;
                            return;
                        }

                        // otherwise - no internet connection or other issue
                        if (ex.Message.Contains("NameResolutionFailure") || ex.Message.Contains("ConnectFailure"))
                        {
                            szErrorMsg = "No Internet Connection";
                        }
                        else
                        {
                            szErrorMsg = ex.Message;
                        }

                        _exception = new RestCommunicationException(szErrorMsg);

                        _isFinished = true;
                        return;
                    }

                    // For exceptions other than WebException, the inner exception's message is
                    // appended after "; ".
                    szErrorMsg = exception.Message;

                    if (exception.InnerException != null) szErrorMsg += "; " + exception.InnerException.Message;

                    _exception = new RestCommunicationException(szErrorMsg);

                    _isFinished = true;
                    return;
                }
                
                if (string.IsNullOrEmpty(szResponse))
                {
                    szErrorMsg = "No response from ESC server. Please check if Connection Server is running or try again later.";
                    _exception = new RestCommunicationException(szErrorMsg);

                    _isFinished = true;
                    return;
                }

                // This only checks that the text escmsg appears somewhere in the reply; structure
                // is checked by the parse below.
                if (!szResponse.Contains("escmsg"))
                {
                    szErrorMsg = "Not a valid response from ESC server.";
                    _exception = new RestInvalidResponseException(szErrorMsg);

                    _isFinished = true;
                    return;
                }

                try
                {
                    // get entire message, i.e. remove all but the first node
                    XElement xeEntireMessage = (XElement)XDocument.Parse(szResponse).FirstNode;

                    xeMessage = (XElement)xeEntireMessage.FirstNode;

                    xeEntireMessage.RemoveNodes();

                    szEscmsgString = xeEntireMessage.ToString();
                }
                catch (Exception ex)
                {
                    szErrorMsg = "Unable to parse response from ESC server - escmsg: " + ex.Message;
                    _exception = new RestInvalidResponseException(szErrorMsg);

                    _isFinished = true;
                    return;
                }

                // A message with no Result child is treated as successful. Only a present Result
                // whose value differs from Success is mapped through ConnectionErrorMessage.
                if (xeMessage != null && xeMessage.Element("Result") != null && xeMessage.Element("Result").Value != "Success")
                {
                    szErrorMsg = ConnectionErrorMessage(xeMessage.Element("Result").Value);
                    _exception = new RestConnectionServerException(szErrorMsg);

                    _isFinished = true;
                    return;
                }

                // On this path szErrorMsg is still empty.
                MiddleTierResponse oMiddleTierResponse = new MiddleTierResponse(xeMessage, szEscmsgString, szErrorMsg);

                _response = oMiddleTierResponse;

                _isFinished = true;

            }
            catch (Exception ex)
            {
                // Any unexpected failure still sets the flag, so the polling loop in
                // RunTransaction does not wait for the full timeout.
                _exception = ex;

                _isFinished = true;
            }
        }   
    }
}
