/*
 * Drives a UniMag magnetic card reader through the SDK's listener interface. Init builds a fresh
 * reader with this object as its listener, points it at a config XML kept in Downloads, and
 * connects. SDK callbacks become StatusChanged events, and on connect swiping starts either
 * directly or after AES is enabled. Card data is hex-encoded, length-checked and split into four
 * segments for CardRead, or passed whole to ClearentCardRead when only that handler is attached.
 * Invalid reads and timeouts report a status and restart the swipe after a one-second pause, and
 * auto-config results reconnect the reader and are written back to the XML file.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using SolteRex.Core;
using PritaBex.Models.MilaRexHelpers;
using MilaRex.MSR.UniMag;
using MilaRex.MSR.XMLManager;

namespace MiriZa.Android.Code
{
    /// <summary>
    /// Derives from Java.Lang.Object so the instance can be handed to the Java SDK as its message
    /// listener.
    /// </summary>
    public class MilaRexCardReaderHandler : Java.Lang.Object, MilaRex.MSR.UniMag.IUniMagReaderMsg
    {
        /// <summary>
        /// Read only when the reader reports it is connected, so set it before Init; when true,
        /// swiping goes through PrepareToSwipe, which first sends the AES enable command.
        /// </summary>
        public bool UseAES { get; set; } = false;

        /// <summary>
        /// Raised on whatever thread the SDK callback or background task runs on; for example,
        /// FailedInit comes from a thread-pool thread in PrepareToSwipe.
        /// </summary>
        public event System.EventHandler<MilaRexCardReaderStatusArgs> StatusChanged;

        /// <summary>
        /// CardRead takes precedence: when both events have subscribers, ClearentCardRead is never
        /// raised.
        /// </summary>
        public event System.EventHandler<MilaRexCardReaderDataArgs> CardRead;

        public event System.EventHandler<MilaRexClearentCardReaderDataArgs> ClearentCardRead;

        private const bool D = true;
        /// <summary>
        /// Set only by the Context constructor; Init and GetXmlFilePath depend on it to build the
        /// reader and open the raw config resource.
        /// </summary>
        private Context m_context;

        /// <summary>
        /// Null until Init runs and again after Dispose; each Init replaces it.
        /// </summary>
        private MilaRex.MSR.UniMag.UniMagReader m_reader;

        public MilaRexCardReaderHandler(Context context)
        {
            this.m_context = context;
        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when wrapping an existing Java peer.
        /// </summary>
        public MilaRexCardReaderHandler(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// task SDK card reader initialization  
        public async Task Init()
        {
            // The whole setup runs on a thread-pool thread, and every exception is caught inside,
            // so the returned task always completes normally. It completes once Connect has been
            // called, and the actual connection is reported later through OnReceiveMsgConnected.
            await Task.Run(async () =>
            {
                try
                {
                    // Releasing the previous reader first means a repeated Init never leaves two
                    // readers listening.
                    if (this.m_reader != null)
                    {
                        this.m_reader.UnregisterListen();
                        this.m_reader.Release();
                        this.m_reader = null;
                    }
                    this.m_reader = new MilaRex.MSR.UniMag.UniMagReader(this, this.m_context);
                    if (this.m_reader == null)
                        return;

                    this.m_reader.SetVerboseLoggingEnable(false);
                    // Unregistering before registering ensures the listener is registered only
                    // once.
                    this.m_reader.UnregisterListen();
                    this.m_reader.RegisterListen();

                    // The config file must exist before the SDK loads it; GetXmlFilePath creates
                    // it on first use.
                    var xmlFilePath = await this.GetXmlFilePath();
                    this.m_reader.SetXMLFileNameWithPath(xmlFilePath);
                    this.m_reader.LoadingConfigurationXMLFile(true);
                    this.m_reader.Connect();
                }
                catch (Exception ex)
                {
                    var message = ex.Message;
                    this.RaiseStatusChange(MilaRexCardReaderStatus.Error, message);
                }
            });
        }

        /// <summary>
        /// Always returns Downloads/Unimag_Cfg.xml. It copies the bundled umcfg resource there only
        /// when the file is missing, so a file rewritten by UpdateXmlCfgFile is kept and reused on
        /// later runs.
        /// </summary>
        private async Task<string> GetXmlFilePath()
        {
            var xmlFileName = "Unimag_Cfg.xml";

            var xmlFilenameWithPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(
                global::Android.OS.Environment.DirectoryDownloads).AbsolutePath, xmlFileName);

            if (!System.IO.File.Exists(xmlFilenameWithPath))
            {
                using (Stream inStream = this.m_context.Resources.OpenRawResource(Resource.Raw.umcfg))
                using (Stream outStream = System.IO.File.Create(xmlFilenameWithPath))
                {
                    await inStream.CopyToAsync(outStream);
                    await outStream.FlushAsync();
                }
            }
            return xmlFilenameWithPath;
        }

        private async Task UpdateXmlCfgFile(ConfigParameters cp)
        {
            try
            {
                var filePath = await this.GetXmlFilePath();
                var xmlProfileSave = XDocument.Parse(cp.ToXMLString());

                if (xmlProfileSave.Root != null)
                {
                    // Builds MIVOTO, then an element named by the lowercased first
                    // attribute of the profile root, then one named by its lowercased last
                    // attribute, holding the profile's child nodes. Any failure is ignored.
                    var doc = new XDocument(
                        new XDeclaration("1.0", "UTF-8", "Yes"),
                        new XElement("MIVOTO"
                            , new XElement(xmlProfileSave.Root.FirstAttribute.Value.ToLower()
                                , new XElement(xmlProfileSave.Root.LastAttribute.Value.ToLower()
                                    , xmlProfileSave.Root.Nodes()))));
                    doc.Save(filePath);
                }
            }
            catch (Exception)
            {
            }
        }

        void IUniMagReaderMsg.OnReceiveMsgAutoConfigProgress(int percent, double result, string profileName)
        {
            TraceEx.Info("OnReceiveMsgAutoConfigProgress, {0}%, {1}, {2}", percent, result, profileName);
        }
        void IUniMagReaderMsg.OnReceiveMsgAutoConfigProgress(int progressValue)
        {
            TraceEx.Info("OnReceiveMsgAutoConfigProgress, {0}", progressValue);
        }
        /// <summary>
        /// A null profile is ignored. Otherwise the reader reconnects with the profile at once, and
        /// the profile is saved in the background so the next Init loads it.
        /// </summary>
        void IUniMagReaderMsg.OnReceiveMsgAutoConfigCompleted(StructConfigParameters profile)
        {
            if (profile == null)
                return;

            this.m_reader?.ConnectWithProfile(profile);

            Task.Run(async () =>
            {
                await this.UpdateXmlCfgFile(profile.ConvertConfigParameter());
            });
        }
        /// <summary>
        /// Every SDK failure becomes an Error status carrying the SDK's message text.
        /// </summary>
        void IUniMagReaderMsg.OnReceiveMsgFailureInfo(int index, string strMessage)
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Error, strMessage);
        }

        void IUniMagReaderMsg.OnReceiveMsgCommandResult(int commandID, byte[] cmdReturn)
        {
        }
        void IUniMagReaderMsg.OnReceiveMsgSDCardDFailed(string strSDCardFailed)
        {
        }
        void IUniMagReaderMsg.OnReceiveMsgToCalibrateReader()
        {
        }

        /// <summary>
        /// Grants the SDK's request for types 0, 1, 2 and 4 and declines any other type.
        /// </summary>
        bool IUniMagReaderMsg.GetUserGrant(int type, string strMessage)
        {
            switch (type)
            {
                case 0:
                    return true;
                case 1:
                    return true;
                case 2:
                    return true;
                case 4:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// After a timeout the swipe is restarted, so the reader keeps waiting for a card instead
        /// of stopping.
        /// </summary>
        async void IUniMagReaderMsg.OnReceiveMsgTimeout(string strTimeoutMsg)
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Timeout);
            this.RestartSwipe();
        }

        void IUniMagReaderMsg.OnReceiveMsgToConnect()
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Connecting);
        }
        void IUniMagReaderMsg.OnReceiveMsgToSwipeCard()
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Ready);
        }

        /// <summary>
        /// Once connected, the swipe is armed straight away, or through the AES preparation when
        /// UseAES is set.
        /// </summary>
        async void IUniMagReaderMsg.OnReceiveMsgConnected()
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Connected);

            if (this.UseAES)
                await this.PrepareToSwipe();
            else
                this.m_reader?.StartSwipeCard();
        }

        void IUniMagReaderMsg.OnReceiveMsgDisconnected()
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Disconnected);
        }
        void IUniMagReaderMsg.OnReceiveMsgProcessingCardData()
        {
            this.RaiseStatusChange(MilaRexCardReaderStatus.Swiping);
        }

        async void IUniMagReaderMsg.OnReceiveMsgCardData(sbyte flagOfCardData, byte[] cardData)
        {
            // Keeps only bit 2 of the flag, so the mask is always 0 or 4.
            var tlvMask = (byte)(flagOfCardData & 0b_0000_0100);
            switch (tlvMask)
            {
                case 0: // tlv
                case 4: // magnetic strip

                    // Produces two uppercase hex characters per byte, so the 200-character minimum
                    // means at least 100 bytes of card data.
                    var cd = BitConverter.ToString(cardData).Replace("-", string.Empty);
                    var cd_length = cd.Length;
                    if (string.IsNullOrEmpty(cd) || cd_length < 200)
                    {
                        this.RaiseStatusChange(MilaRexCardReaderStatus.BadSwipe);
                        this.RestartSwipe();
                        return;
                    }

                    try
                    {
                        // Hex characters 10 to 13 are bytes 5 and 6 of the data, read as the
                        // offset and size lengths.
                        var offset = Convert.ToInt32(cd.Substring(10, 2), 16);
                        var size = Convert.ToInt32(cd.Substring(12, 2), 16);

                        // Each length is rounded up to a multiple of 16 bytes and then doubled
                        // into hex characters. For example, 0x25 (37) rounds up to 48 and becomes
                        // 96 characters, while 0x10 (16) stays 16 and becomes 32.
                        offset = (int)(Math.Ceiling(offset / 16d) * 16);
                        size = (int)(Math.Ceiling(size / 16d) * 16);
                        offset *= 2;
                        size *= 2;

                        // Segments are cut backwards from the end. The last 6 characters are
                        // skipped, then come 20 characters for last20, 20 for last40, size
                        // characters for lastPart and offset characters for dataStart. With a
                        // length of 400, size 32 and offset 96, the starts are 374, 354, 322 and
                        // 226. A negative start throws and is handled by the catch below.
                        var indexOfLast20 = cd_length - 6 - 20;
                        var indexOfLast40 = indexOfLast20 - 20;
                        var indexOfLastPart = indexOfLast40 - size;
                        var indexOfDataStart = indexOfLastPart - offset;
                        var last20 = cd.Substring(indexOfLast20, 20);
                        var last40 = cd.Substring(indexOfLast40, 20);
                        var lastPart = cd.Substring(indexOfLastPart, size);
                        var dataStart = cd.Substring(indexOfDataStart, offset);

                        // An empty segment occurs when a length byte is zero, because it rounds to
                        // zero characters; such reads are rejected.
                        if (string.IsNullOrEmpty(dataStart) || string.IsNullOrEmpty(lastPart) || string.IsNullOrEmpty(last20) || string.IsNullOrEmpty(last40))
                        {
                            this.RaiseStatusChange(MilaRexCardReaderStatus.BadSwipe);
                            this.RestartSwipe();
                            return;
                        }

                        this.RaiseStatusChange(MilaRexCardReaderStatus.GoodSwipe);

                        if (this.CardRead != null)
                        {
                            this.CardRead(this, new MilaRexCardReaderDataArgs(dataStart, lastPart, last40, last20));
                        }
                        else if (this.ClearentCardRead != null)
                        {
                            // Decodes the raw bytes as ASCII, takes the third '^'-separated field
                            // and swaps its first two character pairs, so "ABCD…" gives "CDAB". A
                            // missing field throws, and the read is treated as invalid.
                            var deviceCatagory = System.Text.Encoding.ASCII.GetString(cardData).Split('^')[2];
                            var deviceType = deviceCatagory.Substring(2, 2) + deviceCatagory.Substring(0, 2);
                            this.ClearentCardRead(this, new MilaRexClearentCardReaderDataArgs(cd, deviceType));
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any parsing exception ends the same way as a length failure: an
                        // InvalidData status followed by a restarted swipe.
                        TraceEx.Error(ex.Message);
                        this.RaiseStatusChange(MilaRexCardReaderStatus.BadSwipe);
                        this.RestartSwipe();
                        return;
                    }

                    return;
            }
            this.RaiseStatusChange(MilaRexCardReaderStatus.BadSwipe);
            this.RestartSwipe();
            return;
        }

        /// <summary>
        /// Runs without being awaited: it stops the swipe, waits one second, then starts it again,
        /// so callers return immediately.
        /// </summary>
        private void RestartSwipe()
        {
            Task.Run(async () =>
            {
                this.m_reader.StopSwipeCard();
                await Task.Delay(1000);
                this.m_reader.StartSwipeCard();
            });
        }
        /// <summary>
        /// After the AES command it waits about 2.1 seconds before trying StartSwipeCard. It tries
        /// up to three times with waits of about 5.7 and 10 seconds between attempts, and reports
        /// FailedInit if every attempt fails. Exceptions go to App Center Crashes, and the
        /// thread-pool thread stays blocked during the sleeps.
        /// </summary>
        private async Task PrepareToSwipe()
        {
            try
            {
                await Task.Run(() =>
                {
                    this.m_reader.SendCommandEnableAES();
                    var result = false;
                    Thread.Sleep(2123);
                    result = this.m_reader.StartSwipeCard();
                    if (!result)
                    {
                        Thread.Sleep(5678);
                        result = this.m_reader.StartSwipeCard();
                    }
                    if(!result)
                    {
                        Thread.Sleep(10000);
                        result = this.m_reader.StartSwipeCard();
                    }
                    if (!result)
                    {
                        this.RaiseStatusChange(MilaRexCardReaderStatus.NotReady);
                    }
                });
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }



        /// <summary>
        /// The message defaults to empty, and the status is dropped when no one has subscribed.
        /// </summary>
        private void RaiseStatusChange(MilaRexCardReaderStatus newStatus, string message = "")
        {
            var args = new MilaRexCardReaderStatusArgs
            (
                newStatus
                , message
            );
            StatusChanged?.Invoke(this, args);
        }

        /// <summary>
        /// The reader is released only on explicit disposal; base.Dispose then handles the Java
        /// peer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_reader != null)
                {
                    this.m_reader.UnregisterListen();
                    this.m_reader.Release();
                    this.m_reader.Dispose();
                    this.m_reader = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Does nothing before Init. Progress and results arrive through the auto-config callbacks.
        /// </summary>
        public void RunAutoConfig()
        {
            this.m_reader?.StartAutoConfig(true);
        }

        /// <summary>
        /// Disposes the whole handler, not only the reader, so the instance is not meant to be
        /// reused afterwards.
        /// </summary>
        public void TerminateTransaction()
        {
            Dispose(true);
        }


        /// <summary>
        /// Formats each byte as two uppercase hex digits (0x0A gives "0A") and returns null for an
        /// empty array.
        /// </summary>
        string GetHexStringFromBytes(byte[] data)
        {
            if (data.Length == 0)
            {
                return null;
            }
            StringBuilder mTempData = new StringBuilder();
            String tmpHexStr = null;
            foreach (byte bit in data)
            {
                tmpHexStr = (0xFF & (int)bit).ToString("X");
                if (tmpHexStr.Length == 1)
                {
                    tmpHexStr = "0" + tmpHexStr;
                }
                mTempData.Append(tmpHexStr);
            }
            tmpHexStr = null;
            tmpHexStr = mTempData.ToString();
            return tmpHexStr;
        }
    }
}
