using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Droid.Views.Base
{
    /// <summary>
    /// Fragment with a row of tab buttons over a content frame. Each tab is a child fragment with
    /// its own view model; all are added at once and only the current one is shown.
    /// </summary>
    public abstract class SolmeMexTabsFragment : MvxFragment
    {
        private readonly int _layoutId;
        private readonly int _tabContentId;
        private readonly List<Fragment> _tabFragmentList = new List<Fragment>();
        private LinearLayout _tabButtons;
        private int _currentTab;

        protected SolmeMexTabsFragment(int layoutId, int tabContentId)
        {
            _layoutId = layoutId;
            _tabContentId = tabContentId;
        }

        /// <summary>
        /// Raised when the user taps a tab, so a two-way binding can pass the index on.
        /// </summary>
        public event EventHandler CurrentTabChanged;

        public int CurrentTab
        {
            get { return _currentTab; }
            set
            {
                _currentTab = value;
                ShowCurrentTab();
            }
        }

        protected abstract void AddTabs(Bundle args);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(_layoutId, container, false);
            _tabButtons = view.FindViewById<LinearLayout>(Resource.Id.tab_buttons);
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            AddTabs(Arguments);
            ShowCurrentTab();
        }

        /// <summary>
        /// Adds a tab fragment bound to the given view model, and its button with the label.
        /// </summary>
        protected void AddTab<TFragment>(string tag, string label, Bundle args, IMvxViewModel viewModel)
            where TFragment : Fragment, IMvxFragmentView, new()
        {
            var fragment = new TFragment { Arguments = args };
            fragment.ViewModel = viewModel;
            fragment.BindingContext = new MvxAndroidBindingContext(Activity, new MvxSimpleLayoutInflater(Activity.LayoutInflater), fragment.DataContext);
            ChildFragmentManager.BeginTransaction()
                .Add(_tabContentId, fragment, tag)
                .Commit();

            var index = _tabFragmentList.Count;
            _tabFragmentList.Add(fragment);

            var button = new Button(Activity) { Text = label };
            button.Click += (s, e) =>
            {
                CurrentTab = index;
                if (CurrentTabChanged != null)
                {
                    CurrentTabChanged(this, EventArgs.Empty);
                }
            };
            _tabButtons.AddView(button);
        }

        private void ShowCurrentTab()
        {
            if (_tabFragmentList.Count == 0)
            {
                return;
            }

            var transaction = ChildFragmentManager.BeginTransaction();
            for (var i = 0; i < _tabFragmentList.Count; i++)
            {
                if (i == _currentTab)
                {
                    transaction.Show(_tabFragmentList[i]);
                }
                else
                {
                    transaction.Hide(_tabFragmentList[i]);
                }
            }
            transaction.Commit();
        }
    }
}
