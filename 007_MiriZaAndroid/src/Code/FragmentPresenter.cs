using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;

// ReSharper disable once CheckNamespace
namespace MiriZa.Android.Code
{
    /// <summary>
    ///      A wrapper around presenter to allow our host to control navigation
    /// </summary>
    public class FragmentPresenter : MvxAndroidViewPresenter, IFragmentPresenter
    {
        IFragmentHost m_FrameHost;

        /// <summary>
        ///      Use the activity frame host to allow the next navigation
        /// to be hosted within a fragment, otherwise navigate normally
        /// </summary>
        public override void Show(MvxViewModelRequest request)
        {
            if (m_FrameHost != null)
            {
                try
                {
                    //  Try to let the fragment container first handle the presentation
                    if (m_FrameHost.Show(request))
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                    // Ignore any exception and let the normal activity handle the presentation
                }
            }

            //  Normal show
            base.Show(request);
        }

        /// <summary>
        ///      Track the current fragment host
        /// </summary>
        public void Register(IFragmentHost host)
        {
            m_FrameHost = host;
        }

        public  void Unregister(IFragmentHost host)
        {
            if ((object)m_FrameHost == (object)host)
            {
                m_FrameHost = null;
            }
        }
    }
}
