using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using CrossUI.Droid.Dialog;
using CrossUI.Droid.Dialog.Elements;

namespace SolmeMex.Droid.Views.Base
{
    /// <summary>
    /// Fragment that shows a CrossUI dialog (Root) in a list view. The list view is made in OnCreate,
    /// so content built or bound there already has a list to go into.
    /// </summary>
    public abstract class MvxDialogListFragment : MvxFragment
    {
        private RootElement _root;

        public ListView ListView { get; private set; }

        /// <summary>
        /// Setting the root shows it through a new dialog adapter.
        /// </summary>
        public RootElement Root
        {
            get { return _root; }
            set
            {
                _root = value;
                ListView.Adapter = new DialogAdapter(Activity, _root, ListView);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ListView = new ListView(Activity);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            return ListView;
        }
    }
}
