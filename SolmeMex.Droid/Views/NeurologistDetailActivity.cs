/*
 * Shows one neurologist's details from the view model's CurrentNeurologist: name and address, an
 * optional embedded map, an optional call button and one row per subspecialty. Parts whose data is
 * missing are hidden. The map has a button that hands the location to an external map app. The
 * embedded map is set up lazily: the first camera change event adds the marker and fits the camera
 * to the view model's map area, and _mapInitialized keeps that from running again. A progress
 * indicator follows the view model's IsBusy flag.
 */
using System.Globalization;
using JALTATO.FindNeurologistApi.ViewModels;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using SolmeMex.Droid.Helper;
using SolmeMex.Droid.Views.Components;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// SingleTop reuses an instance already at the top of the task, and ParentActivity makes
    /// NeurologistTabActivity the up-navigation target.
    /// </summary>
    [Activity(Label = "", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(NeurologistTabActivity), ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class NeurologistDetailActivity : MvxActivity
    {
        /// <summary>
        /// Only assigned when the neurologist has coordinates; MapOnCameraChange is only subscribed
        /// in that case, so it can use this field.
        /// </summary>
        private MapFragment _mapFragment;
        /// <summary>
        /// Set on the first camera change so the marker and camera setup run once, not on every pan
        /// or zoom.
        /// </summary>
        private bool _mapInitialized;

        private LinearLayout _mapLayout;

        private BindableProgress _bindableProgress;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.NeurologistDetailActivity);

            // Replaces the standard title with the ActionBarTitle layout, which is why the
            // activity label is empty.
            ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom);
            ActionBar.SetCustomView(Resource.Layout.ActionBarTitle);

            var vm = (NeurologistDetailViewModel)ViewModel;
            FindViewById<TextView>(Resource.Id.name_label).Text = vm.CurrentNeurologist.Name;
            FindViewById<TextView>(Resource.Id.address_label).Text = vm.CurrentNeurologist.AddressLine1 + ", " + vm.CurrentNeurologist.AddressLine2;

            _mapLayout = FindViewById<LinearLayout>(Resource.Id.map_detail_layout);
            var mapButton = FindViewById<Button>(Resource.Id.map_button_view);
            // Without coordinates, both the map and its button are hidden and no camera handler is
            // attached.
            if (vm.CurrentNeurologist.HasCoordinates)
            {
                _mapFragment = FragmentManager.FindFragmentById(Resource.Id.map_container_view).JavaCast<MapFragment>();
                // Turns off the user's location layer, its button and the zoom controls on the
                // preview map.
                _mapFragment.Map.MyLocationEnabled = false;
                _mapFragment.Map.UiSettings.MyLocationButtonEnabled = false;
                _mapFragment.Map.UiSettings.ZoomControlsEnabled = false;
                // Setup waits for the first camera change, by which point the map has been laid
                // out; NewLatLngBounds with only a padding argument fails on a map that has no
                // size yet.
                _mapFragment.Map.CameraChange += MapOnCameraChange;
                mapButton.Click += (s, e) => MapAndDirectionsSelected();
            }
            else
            {
                _mapLayout.Visibility = ViewStates.Gone;
                mapButton.Visibility = ViewStates.Gone;
            }


            var phoneButton = FindViewById<Button>(Resource.Id.neurologist_detail_phone_button);
            // An empty phone number hides the button; its text and click handler are still set but
            // cannot be reached while it is gone.
            if (string.IsNullOrEmpty(vm.CurrentNeurologist.PhoneFormatted))
            {
                phoneButton.Visibility = ViewStates.Gone;
            }
            phoneButton.Text = "Call " + vm.CurrentNeurologist.PhoneFormatted;
            phoneButton.Click += (s, e) => vm.CallNeurologistCommand.Execute(null);

            var subSpecialtiesLayout = FindViewById<LinearLayout>(Resource.Id.detail_subspecialties);
            if (vm.CurrentNeurologist.HasSubSpecialtyList)
            {
                foreach (var subSpecialty in vm.CurrentNeurologist.SubSpecialtyList)
                {
                    // Each subspecialty gets its own inflated row, added to the layout in list
                    // order.
                    var subSpecialtyView = LayoutInflater.Inflate(Resource.Layout.neurologist_detail_subspecialty, null);
                    var subSpecialtyTextView = subSpecialtyView.FindViewById<TextView>(Resource.Id.subpecialty_text_view);
                    subSpecialtyTextView.Text = subSpecialty.Name;
                    subSpecialtiesLayout.AddView(subSpecialtyView);
                }
            }
            else
            {
                subSpecialtiesLayout.Visibility = ViewStates.Gone;
            }

            this.CreateInlineBindingTarget<NeurologistDetailViewModel>();
            // The progress indicator is visible while the view model's IsBusy is true.
            _bindableProgress = new BindableProgress(this);
            var set = this.CreateBindingSet<NeurologistDetailActivity, NeurologistDetailViewModel>();
            set.Bind(_bindableProgress).For(p => p.Visible).To(viewModel => viewModel.IsBusy);
            set.Apply();
        }

        private void MapAndDirectionsSelected()
        {
            var vm = (NeurologistDetailViewModel)ViewModel;
            var neurologist = vm.CurrentNeurologist;
            var coordinates = neurologist.GetCoordinates();
            // InvariantCulture keeps a dot as the decimal separator whatever the device locale.
            // For example, latitude 19.43, longitude -99.13 and name Clinic give
            // geo:0,0?q=19.43,-99.13(Clinic), which asks a map app to show that point labelled
            // with the name.
            var mapMarker = string.Format(CultureInfo.InvariantCulture, "geo:0,0?q={0},{1}({2})", coordinates.Latitude, coordinates.Longitude,
                neurologist.Name);
            var geoUri = Uri.Parse(mapMarker);
            // ActionView with a geo URI lets the system choose an installed map app to handle it.
            var intent = new Intent(Intent.ActionView, geoUri);
            StartActivity(intent);
        }

        private void MapOnCameraChange(object sender, GoogleMap.CameraChangeEventArgs cameraChangeEventArgs)
        {
            if (!_mapInitialized)
            {
                _mapInitialized = true;

                var vm = (NeurologistDetailViewModel)ViewModel;
                // The marker is added first, then the camera is fitted with zero padding to the
                // bounds built from the map area's coordinates.
                _mapFragment.Map.AddMarker(CoordinatesHelper.GetNeurologistMarkerOptions(vm.CurrentNeurologist, false));
                var area = vm.GetMapArea();
                var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(CoordinatesHelper.GetLatLngBounds(area.GetCoordinatesOrDefault()), 0);
                _mapFragment.Map.MoveCamera(cameraUpdate);
            }
        }
    }
}
