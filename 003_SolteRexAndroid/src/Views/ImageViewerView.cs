/*
 * Shows an image stored in the app's files directory in a ScaleImageView. OnCreate first reads
 * only the file's dimensions, then decodes a power-of-two subsampled bitmap sized against the
 * display metrics. It then rescales the bitmap so one side matches the display while keeping the
 * image's aspect ratio. The file name and title come from the view model, and the back button is
 * routed to its close command.
 */
using Android.App;
using Android.OS;
using MiriZa.Android.Code;
using Android.Graphics;
using SolteRex.Android.Views.BaseClasses;
using System.Threading.Tasks;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Image Viewer", Theme = "@style/CustomTheme")]
    public class ImageViewerView : RenbedorActivity
    {
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_imageviewer);

            Title = ViewModel.ImageName;
            var imageView = FindViewById<ScaleImageView>(Resource.Id.scale_imageview);
            Point size = new Point();
            WindowManager.DefaultDisplay.GetSize(size);
            int maxWidth = size.X;
            int maxHeight = size.Y;
            int width = Resources.DisplayMetrics.WidthPixels;
            int height = Resources.DisplayMetrics.HeightPixels;

            // The image URL is treated as a path relative to the app's private files directory.
            string filePath = ApplicationContext.FilesDir.AbsolutePath + "/" + ViewModel.ImageUrl;

            var options = await GetBitmapOptionsOfImageAsync(filePath);

            // Display height and width are the subsampling target; when decoding yields null the
            // view is left without an image.
            var bmp = await LoadScaledBitmapForDisplayAsync(options, height, width, filePath);
            if (bmp == null)
            {
                return;
            }

            int imageWidth = options.OutWidth;
            int imageHeight = options.OutHeight;

            float imageRatio = (float)imageWidth / (float)imageHeight;
            float maxRatio = (float)maxWidth / (float)maxHeight;

            int scaledImageWidth = maxWidth;
            int scaledImageHeight = maxHeight;

            // On a landscape display the height is kept and the width derived; otherwise the width
            // is kept. E.g. a 1080x1920 display with a 4:3 image gives 1080 / 1.333 = 810, so
            // 1080x810.
            if (maxRatio > 1)
            {
                scaledImageWidth = (int)(maxHeight * imageRatio);
            }
            else
            {
                scaledImageHeight = (int)(maxWidth / imageRatio);
            }

            var scaledBitmap = Bitmap.CreateScaledBitmap(bmp, scaledImageWidth, scaledImageHeight, true);
            // CreateScaledBitmap can return the same instance when the size already matches, so
            // the source is recycled only when a new bitmap was made.
            if (scaledBitmap != bmp)
            {
                bmp.Recycle();
            }

            imageView.SetImageBitmap(scaledBitmap);
        }

        /// <summary>
        /// Reuses the options filled by the bounds-only pass, so it must run after
        /// GetBitmapOptionsOfImageAsync.
        /// </summary>
        private async Task<Bitmap> LoadScaledBitmapForDisplayAsync(BitmapFactory.Options options, int reqHeight, int reqWidth, string filePath)
        {
            // Calculate inSampleSize
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

            // Decode bitmap with inSampleSize set
            options.InJustDecodeBounds = false;

            return await BitmapFactory.DecodeFileAsync(filePath, options); ;
        }

        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(string filePath)
        {
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };

            // Decode errors are swallowed, so the caller gets the options with whatever dimensions
            // were set before the failure.
            try
            {
                // Decode bitmap with inJustDecodeBounds=true to check dimensions
                await BitmapFactory.DecodeFileAsync(filePath, options);
            }
            catch
            {
                //ignore
            }

            return options;
        }

        /// <summary>
        /// Doubles the sample size while both half-dimensions divided by it still exceed the
        /// request. E.g. an 8000x6000 image with a request of 1080 wide by 1920 high: halves 4000
        /// and 3000 pass at 1, giving 2; at 2, 1500 is not above 1920, so 2 is returned.
        /// </summary>
        private int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;


            if (height > reqHeight || width > reqWidth)
            {
                var halfHeight = (int)(height / 2f);
                var halfWidth = (int)(width / 2f);
                while ((halfHeight / inSampleSize) > reqHeight
                        && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// Hides the base property; the as cast yields null if the base view model is another type.
        /// </summary>
        public new Core.ViewModels.ImageViewerViewModel ViewModel => base.ViewModel as Core.ViewModels.ImageViewerViewModel;

        /// <summary>
        /// The base handler is not called, so closing the screen depends on the command.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.CloseCommand.Execute();
        }
    }
}
