/*
 * Extension methods that convert the finder's CoordinatesModel and NeurologistDisplay values into
 * Google Maps types: single positions, a bounds box covering a list, and marker options for
 * neurologists and the current location.
 */
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using JALTATO.FindNeurologistApi.Model;

namespace SolmeMex.Droid.Helper
{
    /// <summary>
    /// Turns the finder's coordinates and neurologists into map positions, bounds and markers.
    /// </summary>
    public static class CoordinatesHelper
    {
        public static LatLng ToLatLng(this CoordinatesModel coordinates)
        {
            return new LatLng(coordinates.Latitude, coordinates.Longitude);
        }

        public static LatLngBounds GetLatLngBounds(this List<CoordinatesModel> coordinatesList)
        {
            // The bounds grow to include every listed position. The Maps builder cannot build
            // without at least one included point, so the list needs at least one entry.
            var builder = new LatLngBounds.Builder();
            foreach (var coordinates in coordinatesList)
            {
                builder.Include(coordinates.ToLatLng());
            }
            return builder.Build();
        }

        /// <summary>
        /// A neurologist without coordinates gets a hidden marker. The address goes into the
        /// snippet only when asked for.
        /// </summary>
        public static MarkerOptions GetNeurologistMarkerOptions(this NeurologistDisplay neurologist, bool showAddress)
        {
            // 0,0 is only a placeholder position: the marker is still created, but it is hidden
            // when the neurologist has no coordinates.
            var position = neurologist.HasCoordinates ? neurologist.GetCoordinates().ToLatLng() : new LatLng(0, 0);
            var options = new MarkerOptions()
                .SetPosition(position)
                .SetTitle(neurologist.Name)
                .InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.location_pin))
                .Visible(neurologist.HasCoordinates);
            if (showAddress)
            {
                // Example: "12 Main St" and "Springfield, IL" give the snippet "12 Main St,
                // Springfield, IL".
                options.SetSnippet(neurologist.AddressLine1 + ", " + neurologist.AddressLine2);
            }
            return options;
        }

        public static MarkerOptions GetCurrentLocationMarker(this CoordinatesModel coordinates)
        {
            // Uses the same conversion as neurologist markers, but this marker is always visible,
            // with a fixed title and the current-location icon.
            return new MarkerOptions()
                .SetPosition(coordinates.ToLatLng())
                .SetTitle("Current location")
                .InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.location_current));
        }
    }
}
