// Event arguments of the MainWebService120100SoapClient ...Completed events, in the shape svcutil gives them.
namespace LanvaVex.ESCMainWebService
{
    using System;
    using System.ComponentModel;

    public partial class GetDetailsByServerIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Values the asynchronous call returned; Result reads only index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The error, cancellation flag and user state go to AsyncCompletedEventArgs, which exposes
        /// them as Error, Cancelled and UserState.
        /// </summary>
        public GetDetailsByServerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public WebUserSettings120100 Result
        {
            get
            {
                // Throws before any cast when the call failed or was cancelled: a
                // TargetInvocationException wrapping Error, or an InvalidOperationException on
                // cancellation, so handlers should check Error and Cancelled before reading
                // Result.
                base.RaiseExceptionIfNecessary();
                // The first element must be a WebUserSettings120100 or null; any other type throws
                // InvalidCastException.
                return ((WebUserSettings120100)(this.results[0]));
            }
        }
    }

    public partial class GetProductVersionsByVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// The reply values are held as object, so their type is checked only when Result is read.
        /// </summary>
        private object[] results;

        public GetProductVersionsByVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public WebProductVersionsList120051 Result
        {
            get
            {
                // The same order holds in every class here: the failure check runs before results
                // is touched, so a failed call never reaches the cast.
                base.RaiseExceptionIfNecessary();
                return ((WebProductVersionsList120051)(this.results[0]));
            }
        }
    }

    public partial class CheckVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public CheckVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// The reply is a plain string; a null first element gives a null Result rather than an
        /// error.
        /// </summary>
        public string Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetMiddleTierServersListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMiddleTierServersListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// The whole server list arrives as one ObservableCollection in the first slot.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MiddleTierConnectionSettings> Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                // A null first element passes the cast, so a caller must still handle a null list.
                return ((System.Collections.ObjectModel.ObservableCollection<MiddleTierConnectionSettings>)(this.results[0]));
            }
        }
    }

    public partial class GetLicenseInformationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetLicenseInformationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public LicenseInformation120059 Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((LicenseInformation120059)(this.results[0]));
            }
        }
    }

    public partial class UpdateLicenseMWCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public UpdateLicenseMWCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class RecoverLicensePasswordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public RecoverLicensePasswordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                // Each read of Result repeats the check and the cast; nothing is cached.
                return ((string)(this.results[0]));
            }
        }
    }
}
