/*
 * Wraps one customer location contact and exposes call, email and SMS commands, each of which
 * resolves its MvvmCross plugin service only when it runs. Each command turns any exception thrown
 * while resolving or starting its task into an Ok-style DialogMessage, titled after the action and
 * published on the messenger. On iOS the call command asks for confirmation first through a YesNo
 * DialogMessage and dials only from its YesAction.
 */
using System;
using SolveTia.Models;
using MvvmCross.Plugins.PhoneCall;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using LanvaVex.ViewModels;
using MvvmCross.Plugins.Email;
using System.Windows.Input;
using dESCO.MvvmCross.Plugins.SMS;

namespace PritaBex.Models
{
    public class LocationContactWrapper
    {
        #region Constructors

        public LocationContactWrapper(SolveTia.Models.CustomerLocationContactModel m)
        {
            Model = m;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once by the constructor; the commands read Name, Number and Email from it when they
        /// execute, so they use the contact's values at that moment.
        /// </summary>
        public SolveTia.Models.CustomerLocationContactModel Model { get; private set; }

        public ICommand CallPhoneCommand
        {
            get
            {
                // A new MvxCommand is built on every get, so reading the property twice gives two
                // distinct instances.
                return new MvxCommand(() => {
                    try
                    {
                        var taskPhone = Mvx.Resolve<IMvxPhoneCallTask>();

                        if (RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.iOS)
                        {
                            Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                            {
                                Title = "Call \n",
                                Message = Model.Number,
                                Buttons = DialogMessage.Style.YesNo,
                                YesAction = () => 
                                {
                                    // Runs later, when the dialog's receiver invokes YesAction, so
                                    // an exception here falls outside the surrounding try and is
                                    // not turned into a Call Error dialog.
                                    taskPhone.MakePhoneCall(Model.Name, Model.Number);
                                },
                            });
                        }
                        else
                        {
                            taskPhone.MakePhoneCall(Model.Name, Model.Number);
                        }
                    }
                    catch (Exception e)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "Call Error", Message = e.Message, Buttons = DialogMessage.Style.Ok });
                    }
                });
            }
        }

        public ICommand SendEmailPhoneCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    try
                    {
                        var taskEmail = Mvx.Resolve<IMvxComposeEmailTask>();
                        // The three empty strings fill the cc, subject and body arguments, so the
                        // composer opens with only the recipient filled in.
                        taskEmail.ComposeEmail(Model.Email, "", "", "");
                    }
                    catch (Exception e)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "Email Error", Message = e.Message, Buttons = DialogMessage.Style.Ok });
                    }
                });
            }
        }

        public ICommand SendSMSPhoneCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    try
                    {
                        var taskSMS = Mvx.Resolve<dESCO.MvvmCross.Plugins.SMS.ISmsTask>();
                        // Passes an empty string followed by the contact's number.
                        taskSMS.SendSMS("", Model.Number);
                    }
                    catch (Exception e)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "SMS Error", Message = e.Message, Buttons = DialogMessage.Style.Ok });
                    }
                });
            }
        }
        
        #endregion
    }
}
