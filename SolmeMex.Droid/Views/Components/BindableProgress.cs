/*
 * Shows or hides a progress dialog titled "Searching..." through a bindable Visible flag;
 * visibility is derived from whether a dialog object is held.
 */
using Android.Content;
using Android.App;

namespace SolmeMex.Droid.Views.Components
{
    public class BindableProgress
    {
        private readonly Context _context;
        private ProgressDialog _dialog;

        public BindableProgress(Context context)
        {
            _context = context;
        }

        public bool Visible
        {
            get { return _dialog != null; }
            set
            {
                // Setting the current value does nothing, so hiding twice never dismisses a null
                // dialog and showing twice never stacks dialogs.
                if (value == Visible)
                {
                    return;
                }

                if (value)
                {
                    _dialog = new ProgressDialog(_context);
                    _dialog.SetTitle("Searching...");
                    _dialog.Show();
                }
                else
                {
                    _dialog.Dismiss();
                    _dialog = null;
                }
            }
        }
    }
}
