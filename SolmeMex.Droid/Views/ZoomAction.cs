/*
 * Shows one image full screen in a ScaleImageView with a close button. It takes the asset name
 * from the "url" intent extra sent by FigureAction. The action bar is hidden, and the image is
 * loaded only when the extra is present and not empty. Closing finishes the activity, and stop and
 * destroy are written to the console.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using SolmeMex.Droid.Helper;

namespace SolmeMex.Droid.Views
{
    [Activity(Label = "", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(GuidelineDetailActivity),
           ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/logo", Theme = "@style/AppTheme")]
    public class ZoomAction : MvxFragmentActivity
    {
        /// <summary>
        /// Instantiates the controls.
        /// </summary>
        /// <param name="bundle"></param>

        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The feature request has to come before SetContentView adds the content.
            Window.RequestFeature(WindowFeatures.ActionBar);
            ActionBar.Hide();
            SetContentView(Resource.Layout.figure_layout_action);

  
            var url = this.Intent.GetStringExtra("url");

            var figureImageExpand = FindViewById<ScaleImageView>(Resource.Id.figureImageExpand);
            var figureClose =  FindViewById<ImageView>(Resource.Id.figureClose);
             figureClose.Click += figureCloseBtn_Click;


	
	
			if (!string.IsNullOrEmpty(url))
			{
				// Uses the same asset loader as FigureAction, here with the full-size name.
				await ImageViewHelper.Instance.SetBitmapFromAssetAsync(this, url, figureImageExpand);
			}

        }

        private void figureCloseBtn_Click(object sender, EventArgs e)
        {
            Finish();
        }

        protected override void OnStop()
        {
            base.OnStop();
            Console.WriteLine("Stopping Zoom Activity");
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Console.WriteLine("Destroying Zoom Activity");
        }
    }
}
