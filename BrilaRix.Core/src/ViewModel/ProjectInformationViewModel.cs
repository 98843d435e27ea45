/*
 * Shows a project's manager contact details for binding and offers two commands that pass the
 * manager's phone number or email address to the MvvmCross phone-call and email plugins.
 * PreenchePagina copies the project held statically in ProjectDetailsViewModel into Objeto. It
 * must run after that project is set and before the call command executes, because the call reads
 * Objeto.Owner.Name. The manager name, email and phone are filled by outside code.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Email;
using MvvmCross.Plugins.PhoneCall;
using Syvotec.MobileFramework.Core.ViewModel;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;

namespace BrilaRix.Core.ViewModel
{
    public class ProjectInformationViewModel : BaseViewModel<ProjectService, Project>
    {
        public string ManagerName
        {
            set
            {
                _managerName = value;
                RaisePropertyChanged(() => ManagerName);
            }
            get
            {
                return _managerName;
            }
        }
        public string ManagerEmail
        {
            set
            {
                _managerEmail = value;
                RaisePropertyChanged(() => ManagerEmail);
            }
            get
            {
                return _managerEmail;
            }
        }
        public string ManagerPhone
        {
            set
            {
                _managerPhone = value;
                RaisePropertyChanged(() => ManagerPhone);
            }
            get
            {
                return _managerPhone;
            }
        }
        public MvxCommand PhoneCallCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command
                // instance.
                if (_phoneCallCommand == null)
                    _phoneCallCommand = new MvxCommand(() =>
                        {
                            // Loading the plugin registers its services, so the Resolve on the
                            // next line can find IMvxPhoneCallTask.
                            MvvmCross.Plugins.PhoneCall.PluginLoader.Instance.EnsureLoaded();
                            var phoneCallTask = Mvx.Resolve<IMvxPhoneCallTask>();
                            // The project owner's name is used as the display name and
                            // ManagerPhone as the number to dial.
                            phoneCallTask.MakePhoneCall(Objeto.Owner.Name, ManagerPhone);
                        });
                return _phoneCallCommand;
            }
        }
        public MvxCommand SendEmailCommand
        {
            get
            {
                if (_sendEmailCommand == null)
                    _sendEmailCommand = new MvxCommand(() =>
                        {
                            MvvmCross.Plugins.Email.PluginLoader.Instance.EnsureLoaded();
                            var composeEmailTask = Mvx.Resolve<IMvxComposeEmailTask>();
                            // Only the recipient is filled: cc, subject and body are empty, the
                            // message is plain text and there is no dialog title.
                            composeEmailTask.ComposeEmail(ManagerEmail, string.Empty, string.Empty, string.Empty, false, null);
                        });
                return _sendEmailCommand;
            }
        }
        string _managerName;
        string _managerEmail;
        string _managerPhone;
        MvxCommand _phoneCallCommand;
        MvxCommand _sendEmailCommand;
        public void PreenchePagina()
        {
            // Takes the project shared statically by ProjectDetailsViewModel, so this page shows
            // whichever project that view model last stored.
            Objeto = ProjectDetailsViewModel.Project;
        }
    }
}
