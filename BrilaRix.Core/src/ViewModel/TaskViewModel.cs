/*
 * Backs a task screen that lets the user attach a photo from the library or the camera and then
 * complete the task. The chosen picture is copied into a byte array in Image. Completing sends
 * Objeto with that array to the task service while a loading indicator is shown. The view supplies
 * the loading indicator and the close and retry callbacks, which run when completion succeeds or
 * fails.
 */
using System;
using System.IO;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Plugins.PictureChooser;
using Syvotec.MobileFramework.Core.Util.Carrega;
using Syvotec.MobileFramework.Core.ViewModel;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util;
using BrilaRix.Core.Util.Messages;
using Task = BrilaRix.Core.Modelo.POCO.Task;

namespace BrilaRix.Core.ViewModel
{
    public class TaskViewModel : BaseViewModel<TaskService, Task>
    {
        private readonly IMvxPictureChooserTask _pictureChooserTask;

        /// <summary>
        /// Optional callbacks set by the view: the first runs after a successful completion, the
        /// second when completion throws or returns null; either is skipped when unset.
        /// </summary>
        public Action CloseTaskViewModelCommand { get; set; }
        public Action ReTryTaskViewModelCommand { get; set; }

        /// <summary>
        /// Must be assigned before CompleteTaskCommand runs, since ExecuteCompleteTaskCommand calls
        /// Inicia and Finaliza on it without checking for null.
        /// </summary>
        private ICarregamento _carregamento;
        public ICarregamento Carregamento
        {
            get { return _carregamento; }
            set
            {
                _carregamento = value;
                RaisePropertyChanged<ICarregamento>(() => Carregamento);
            }
        }

        /// <summary>
        /// Holds the bytes copied by OnImage; it stays null until a picture is chosen and is passed
        /// to CompleteTask either way.
        /// </summary>
        private byte[] _image;
        public byte[] Image
        {
            get { return _image; }
            set
            {
                _image = value;
                RaisePropertyChanged<byte[]>(() => Image);
            }
        }

        private MvxCommand _chooseImageCommand;
        public MvxCommand ChooseImageCommand
        {
            get
            {
                _chooseImageCommand = _chooseImageCommand ?? new MvxCommand(ExecuteChooseImageCommand);
                return _chooseImageCommand;
            }
        }

        private MvxCommand _takePictureCommand;
        public MvxCommand TakePictureCommand
        {
            get
            {
                _takePictureCommand = _takePictureCommand ?? new MvxCommand(ExecuteTakePictureCommand);
                return _takePictureCommand;
            }
        }

        private MvxCommand _completeTaskCommand;
        public MvxCommand CompleteTaskCommand
        {
            get
            {
                _completeTaskCommand = _completeTaskCommand ?? new MvxCommand(ExecuteCompleteTaskCommand);
                return _completeTaskCommand;
            }
        }

        /// <summary>
        /// The picture chooser is supplied by the caller and used by both picture commands.
        /// </summary>
        public TaskViewModel(IMvxPictureChooserTask pictureChooserTask)
			: base()
		{
            _pictureChooserTask = pictureChooserTask;
        }

        private void ExecuteChooseImageCommand()
        {
            // set the max size and the compression level as you see fit.
            _pictureChooserTask.ChoosePictureFromLibrary(400, 95, OnImage, () => { });
        }

        private void ExecuteTakePictureCommand()
        {
            // set the max size and the compression level as you see fit.
            _pictureChooserTask.TakePicture(400, 95, OnImage, () => { });
        }

        /// <summary>
        /// A null task from the service is turned into an exception, so both failure paths reach
        /// the retry callback; the finally block hides the loading indicator on success and on
        /// failure alike.
        /// </summary>
        public async void ExecuteCompleteTaskCommand()
        {
            try
            {
                Carregamento.Inicia(GeneralMessages.ALERTA_Wait, GeneralMessages.ALERTA_SavingChanges);
                
                var task = await _service.CompleteTask(Objeto, Image);

                if (task != null)
                {
                    Objeto = task;
                }
                else
                {
                    throw new Exception();
                }

                if (CloseTaskViewModelCommand != null)
                {
                    CloseTaskViewModelCommand();
                }
            }
            catch (Exception)
            {
                if (ReTryTaskViewModelCommand != null)
                {
                    ReTryTaskViewModelCommand();
                }
            }
            finally
            {
                Carregamento.Finaliza();
            }
        }

        /// <summary>
        /// Copies the chooser's stream into memory so that Image gets a complete array; setting
        /// Image raises its change notification.
        /// </summary>
        private void OnImage(Stream imageStream)
        {
            MemoryStream img = new MemoryStream();
            imageStream.CopyTo(img);
            
            Image = img.ToArray();
        }
    }
}
