using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Views.Base;
using SolmeMex.Droid.Helper;
namespace SolmeMex.Droid.Views
{
    [Activity(Label = "", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(GuidelineDetailActivity),
      ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/logo", Theme = "@style/AppTheme")]
    public class FigureAction : MvxFragmentActivity
    {
        public new FigureViewModel ViewModel
        {
            get { return (FigureViewModel)base.ViewModel; }
        }

        /// <summary>
        /// Instantiates the controls, sets the data for them and woires the click handler to the image view.
        /// </summary>
        /// <param name="bundle"></param>
        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.figure_layout);

            var figureTitleTxt = FindViewById<TextView>(Resource.Id.figureTitleTxt);
            var figureSubtitleTxt = FindViewById<TextView>(Resource.Id.figureSubtitleTxt);
            var figureImageSmall = FindViewById<ImageView>(Resource.Id.figureImageSmall);
            var figureExpand = FindViewById<ImageView>(Resource.Id.figureExpand);
            var figureDescriptionTxt = FindViewById<TextView>(Resource.Id.figureDescriptionTxt);
            var figureCopyright = FindViewById<TextView>(Resource.Id.figureCopyright);

			// OnCreate is async void, so the text fields and click handlers below are set only
			// after the image load finishes. Until then the texts keep their layout values and
			// taps have no handler.
			await 
            ImageViewHelper.Instance.SetBitmapFromAssetAsync(this, ParseSmallText(ViewModel.Image), figureImageSmall);


            figureTitleTxt.Text = ViewModel.Header;
            figureSubtitleTxt.Text = ViewModel.Text;
            figureDescriptionTxt.Text = ViewModel.Description;

            figureCopyright.Text = Convert.ToChar(169) + " 2015 Example Medical Society - All rights reserved.";
  
            figureExpand.Click += figureExpand_Click;
            figureImageSmall.Click += figureExpand_Click;
          
        }
        /// <summary>
        /// Event handler to expand the image.
        /// </summary>
        public void figureExpand_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(ZoomAction));
            // The key "url" must match the key ZoomAction reads. The full-size name is passed
            // here, not the small one.
            intent.PutExtra("url", ViewModel.Image);
            StartActivity(intent);
        }

        /// <summary>
        /// Turns the image name into the small version.
        /// </summary>
        /// <param name="imagename"></param>
        /// <returns></returns>
        private string ParseSmallText(string imagename)         
        {
            // A "{0}" placeholder is put in front of every dot, and string.Format then fills it;
            // for example "fig1.png" becomes "fig1{0}.png" and then "fig1_small.png".
            imagename = imagename.Replace(".", "{0}" + ".");
            return string.Format(imagename, "_small");
        }
    }
}
