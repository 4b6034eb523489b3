/*
 * Runs a feedback form: the submit command checks the email, feedback text and selected type in
 * turn, showing an OK dialog through the messenger and stopping at the first problem. If all pass,
 * it turns the chosen type into a number and prefixes the text with platform and app-type labels.
 * It then sends everything to the utilities web service with the shared server credentials. A
 * thank-you dialog closes the view model once the user dismisses it.
 */
using System;
using SolteRex.Core;
using System.Collections.Generic;
using System.Windows.Input;
using PritaBex.Models;
using LanvaVex.ApplicationObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace LanvaVex.ViewModels
{
    public class FeedbackViewModelBase : RenbedorViewModel
    {
        #region ATTRIBUTES

        private FeedbackModel m_Model;
        /// <summary>
        /// Index 0 holds the "Please select" placeholder, so the order of this list fixes the
        /// numbers stored in Model.Type.
        /// </summary>
        private List<string> m_TypeList;

        #endregion

        #region PERMISSIONS

        public ICommand SubmitCommand
        {
            get
            {
                // A new command is built on every get. The three checks run before IsBusy is set,
                // so a rejected submit never shows the busy state.
                return new MvxCommand(async () =>
                {
                    var messenger = Mvx.Resolve<IMvxMessenger>();
                    // Only an empty value or one without "@" is rejected; for example "a@" passes.
                    if (string.IsNullOrEmpty(Model.Email) || !Model.Email.Contains("@"))
                    {
                        messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Email",
                            Message = "Please enter your email so we can get back to you regarding your feedback!",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });

                        return;
                    }

                    if (string.IsNullOrEmpty(Model.Feedback))
                    {
                        messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Feedback",
                            Message = "Please provide us some feedback!",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });

                        return;
                    }

                    // Either no selection or the placeholder counts as no type chosen.
                    if (SelectedType == null || SelectedType == m_TypeList[0])
                    {
                        messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Type of Feedback",
                            Message = "Please select the type of feedback you would like to submit!",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });

                        return;
                    }

                    // Subtracting 1 skips the placeholder: "Suggestion" at index 1 gives 0 and
                    // "Bug" at index 2 gives 1.
                    Model.Type = m_TypeList.IndexOf(SelectedType) - 1;

                    IsBusy = true;

                    var service = Mvx.Resolve<IUtilitiesWebService>();

                    // The sent text is built as OS label, then app-type label, then the feedback.
                    // Android plus Tech with feedback "Slow" gives "Android Tech:Slow". For
                    // AppType.Mobile no label is added, so the result is "AndroidSlow".
                    var appDetails = "";
                    switch (RenbedorViewModel.OperatingSystem)
                    {
                        case RenbedorViewModel.OSType.Android:
                            appDetails = "Android";
                            break;
                        case RenbedorViewModel.OSType.iOS:
                            appDetails = "iOS";
                            break;
                        case RenbedorViewModel.OSType.WinPhone:
                            appDetails = "WinPhone";
                            break;
                        case RenbedorViewModel.OSType.WinRT:
                            appDetails = "WinRT";
                            break;
                        case RenbedorViewModel.OSType.WPF:
                            appDetails = "WPF";
                            break;
                        default:
                            break;
                    }

                    switch (RenbedorViewModel.ApplicationType)
                    {
                        case RenbedorViewModel.AppType.Tech:
                            appDetails += " Tech:";
                            break;
                        case RenbedorViewModel.AppType.Manager:
                            appDetails += " Manager:";
                            break;
                        default:
                            break;
                    }

                    appDetails += Model.Feedback;

                    try
                    {
                        await service.MobileFeedback(NorlaVo.RestControllers.RestBaseController.Credentials.ServerID, NorlaVo.RestControllers.RestBaseController.Credentials.TechNo,
                            Model.Type, Model.Email, appDetails);
                    }
                    catch (Exception ex)
                    {
                        // Busy is cleared before the error dialog. The method returns without the
                        // thank-you dialog, so the form stays open for another try.
                        IsBusy = false;
                        TraceEx.Error(ex, "SubmitFeedback");
                        DisplayError("Error submitting the feedback. Please try again.");
                        return;
                    }

                    IsBusy = false;

                    messenger.Publish(new DialogMessage(this)
                    {
                        Title = "Feedback Submitted",
                        Message = "Thank you for your feedback!",
                        Buttons = DialogMessage.Style.Ok,
                        OkAction = () =>
                        {
                            // The view model closes only when the user presses OK on the
                            // confirmation.
                            this.Close(this);
                        }
                    });

                });
            }
        }
        #endregion

        #region PROPERTIES

        public FeedbackModel Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        public List<string> TypeList
        {
            get
            {
                return m_TypeList;
            }
        }

        public string SelectedType { get; set; }

        #endregion

        /// <summary>
        /// Fills the list in the order that the Model.Type mapping depends on.
        /// </summary>
        public FeedbackViewModelBase()
        {
            m_Model = new FeedbackModel();
            m_TypeList = new List<string>();

            m_TypeList.Add("Please select");
            m_TypeList.Add("Suggestion");
            m_TypeList.Add("Bug");
        }
    }
}
