/*
 * A view model for the photo gallery of a return: photos can be taken with the camera or picked
 * from the device gallery, and stored photos can be deleted. The abstract toolbar base builds the
 * toolbar from two commands, and the derived class supplies them. On Init, the images already
 * stored for the return are loaded first. After that, a CollectionChanged handler is attached, so
 * each image added later is uploaded and gets a document id. A long press deletes the selected
 * image from the service before it is removed from the collection.
 */
using MR.Gestures;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Models.Return;
using velnovio.Mobile.Services.Camera;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Resources;
using Plugin.Media.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Return
{
    /// <summary>
    /// Builds the two secondary toolbar items from the abstract commands, so subclasses decide what
    /// the buttons do.
    /// </summary>
    public abstract class ReturnImageGalleryToolbarViewModelBase : Common.Base.ToolbarProcessViewModelBase<ReturnProcessModel>
    {
        protected readonly IReturnService ReturnService;

        public abstract ICommand TakePhotoCommand { get; }
        public abstract ICommand OpenGalleryCommand { get; }

        protected ReturnImageGalleryToolbarViewModelBase(ICoreMobileServicesFactory coreFactory, IReturnService returnService) : base(coreFactory)
        {
            ReturnService = returnService;
        }
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            // The camera button is enabled only when the return has an Id. The gallery button
            // below has no such condition, so photos can still be added without an Id, but they
            // get a null DocumentId.
            var onlineCameraToolbarItem = new ToolbarItem()
            {
                IconImageSource = ImageSource.FromFile("ic_camera_white.png"),
                Command = TakePhotoCommand,
                Order = ToolbarItemOrder.Secondary,
                Priority = 0,
                IsEnabled = ProcessModel.Return?.Id != null
            };

            var offlineCameraToolbarItem = new ToolbarItem()
            {
                IconImageSource = ImageSource.FromFile("ic_image_white.png"),
                Command = OpenGalleryCommand,
                Order = ToolbarItemOrder.Secondary,
                Priority = 1
            };


            var items = new ObservableCollection<ToolbarItem>
            {
                offlineCameraToolbarItem,
                onlineCameraToolbarItem
            };

            return items;
        }
    }
    public class ReturnImageGalleryViewModel : ReturnImageGalleryToolbarViewModelBase
    {
        #region Fields

        private readonly ICameraService _cameraService;
        ICommand _takePhotoCommand;
        ICommand _openGalleryCommand;
        bool _isGalleryVisible;
        #endregion

        #region Constructor
        public ReturnImageGalleryViewModel(ICoreMobileServicesFactory coreFactory, ICameraService cameraService, IReturnService returnService) : base(coreFactory, returnService)
        {
            _cameraService = cameraService;
            IsGalleryVisible = false;
            ImagesCollection = new ObservableCollection<ReturnImageModel>();
        }

        /// <summary>
        /// The gallery has no continue step: photos are added and deleted by their own commands.
        /// </summary>
        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult<ValidationResult>(null);
        }

        public override Task OnContinue()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The Return Id check below reads ProcessModel only after base initialisation has run.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);

            if (ProcessModel.Return?.Id != null)
            {
                // Load and add the existing images into the collection view
                var images = await ReturnService.GetImages(ProcessModel.Return.Id.Value);
                foreach (var image in images)
                {
                    ImagesCollection.Add(image);
                }
                // The counters are set by hand here because no CollectionChanged handler is
                // attached yet. For the same reason, the loaded images are not uploaded again.
                TotalPhotos = ImagesCollection.Count;
                IsGalleryVisible = TotalPhotos > 0;
            }

            // Event triggered when a new image is added to the collection. Used to save the image to the document storage.
            ImagesCollection.CollectionChanged += async (object sender, NotifyCollectionChangedEventArgs args) =>
            {
                // Runs for removals as well. Deleting the last image gives TotalPhotos 0 and hides
                // the gallery.
                TotalPhotos = ImagesCollection.Count;
                IsGalleryVisible = TotalPhotos > 0;

                if (args.Action == NotifyCollectionChangedAction.Add)
                {
                    // Only the first new item is saved; the commands here add one image at a time.
                    // DocumentId stays unset until the upload returns, and a long press ignores
                    // the image until then.
                    string documentId = await SaveImage(args.NewItems[0] as ReturnImageModel);
                    (args.NewItems[0] as ReturnImageModel).DocumentId = documentId;
                }
            };
        }

        private async Task<string> SaveImage(ReturnImageModel image)
        {
            // Returns null if Return or its Id is null, so the image is not stored.
            if (ProcessModel.Return?.Id == null)
                return null;
            // The document id comes from the service. With no return Id, the method returns null
            // and the image stays local, so it can never be deleted through LongPressedCommand.
            return await ReturnService.SaveToDocumentStorage(ProcessModel.Return.Id.Value, image.MediaFile);
        }

        #endregion

        #region Properties
        public int TotalPhotos { get; private set; }
        public bool IsGalleryVisible { get => _isGalleryVisible; private set { _isGalleryVisible = value; RaisePropertyChanged(nameof(IsGalleryVisible)); } }
        public ObservableCollection<ReturnImageModel> ImagesCollection { get; private set; }
        public ReturnImageModel SelectedItem { get; set; }
        #endregion

        #region Commands

        /// <summary>
        /// Created on first access and cached, so the toolbar item and any binding share one
        /// command instance.
        /// </summary>
        public override ICommand TakePhotoCommand =>
            _takePhotoCommand ?? (_takePhotoCommand = new Core.VelnovioTaskCommand(x => TakePhoto()));

        public override ICommand OpenGalleryCommand =>
            _openGalleryCommand ?? (_openGalleryCommand = new Core.VelnovioTaskCommand(x => OpenGallery()));

        ICommand _longPressedCommand;
        /// <summary>
        /// The argument is cast to LongPressEventArgs, but the deletion acts on SelectedItem, not
        /// on the event data.
        /// </summary>
        public ICommand LongPressedCommand =>
            _longPressedCommand ?? (_longPressedCommand = new Core.VelnovioTaskCommand(x => LongPressedImage((MR.Gestures.LongPressEventArgs)x)));

        /// <summary>
        /// Needs camera and storage-read permission and stops without feedback if either is
        /// refused.
        /// </summary>
        private async Task TakePhoto()
        {
            if (!await CameraPermissionGranted())
                return;

            if (!await StoragePermissionGranted())
                return;

            MediaFile photo = await _cameraService.TakePhoto("Return", ProcessModel.ReturnNumber);
            // A null result adds nothing, so the handler uploads nothing.
            if (photo != null)
            {
                ImagesCollection.Add(new ReturnImageModel(photo));
            }
        }
        /// <summary>
        /// Picking from the gallery needs only storage-read permission.
        /// </summary>
        private async Task OpenGallery()
        {
            if (!await StoragePermissionGranted())
                return;

            MediaFile photo = await _cameraService.GetPhotoFromGallery();

            if (photo != null)
            {
                ImagesCollection.Add(new ReturnImageModel(photo));
            }
        }

        private async Task LongPressedImage(LongPressEventArgs args)
        {
            // Skips images with no selection or no DocumentId, for example ones still uploading or
            // saved while the return had no Id.
            if (SelectedItem == null || String.IsNullOrEmpty(SelectedItem.DocumentId))
                return;

            var confirmed = await Core.Alerts.YesNo(VelnovioMobileResource.Return_DeleteImage_AlertTitle, VelnovioMobileResource.Return_DeleteImage_AlertDescription, true);



            if (!confirmed) return;

            // The image is removed locally only when the service reports success. On failure it
            // stays in the collection and an error snackbar is shown.
            var result = await ReturnService.DeleteImage(SelectedItem.DocumentId);
            if (result)
            {
                ImagesCollection.Remove(SelectedItem);
                Core.Snackbar.Show(VelnovioMobileResource.Return_DeleteImage_SnackBar_Success);
            }
            else
            {
                Core.Snackbar.Show(VelnovioMobileResource.Return_DeleteImage_SnackBar_Error);
            }
        }

        /// <summary>
        /// Asks the user only when the current status is not Granted, then reports whether the
        /// final status is Granted.
        /// </summary>
        private async Task<bool> CameraPermissionGranted()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.Camera>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// Same check-then-request pattern for storage-read permission, used by both photo
        /// commands.
        /// </summary>
        private async Task<bool> StoragePermissionGranted()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.StorageRead>();
            }
            return status == PermissionStatus.Granted ;
        }
        #endregion
    }
}
