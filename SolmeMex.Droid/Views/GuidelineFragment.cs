/*
 * Shows guideline content as a dialog-style list. The view model's ContentElementModelList is
 * bound one-way into this fragment, and every assignment to that property clears Root and rebuilds
 * it. The rebuild turns each content model into a list element chosen by its ElementType string
 * and puts them all in a single section. Clickable elements are wired to view model commands, and
 * a footer view closes the list. OnCreate creates Root before making the binding because the
 * property setter rebuilds Root.
 */
using System.Collections.Generic;
using Android.OS;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using CrossUI.Droid.Dialog.Elements;
using SolmeMex.Core.Model;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Elements;
using SolmeMex.Droid.Helper;
using SolmeMex.Droid.Views.Base;

namespace SolmeMex.Droid.Views
{
    public class GuidelineFragment : MvxDialogListFragment
    {
        /// <summary>
        /// Setting this, normally through the one-way binding, rebuilds the whole list; the setter
        /// does not compare values, so assigning the same list again still causes a full rebuild.
        /// </summary>
        public List<ContentElementModel> ContentElementModelList
        {
            get { return _contentElementModelList; }
            set
            {
                _contentElementModelList = value;
                RefreshContent();
            }
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            //Hiding the default divider created by the dialog.
            ListViewHelper.HideDivider(ListView);
        }

        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // UnevenRows lets each element keep its own row height, since titles, paragraphs and
            // web content differ in size.
            Root = new RootElement {UnevenRows = true};

            var bindingTarget = this.CreateInlineBindingTarget<GuidelineViewModel>();
            // One-way: view model changes flow into ContentElementModelList, whose setter
            // refreshes the list, and nothing flows back.
            this.Bind(bindingTarget, v => v.ContentElementModelList, vm => vm.ContentElementModelList, string.Empty, null, null, MvxBindingMode.OneWay);
        }

        /// <summary>
        /// Starts empty rather than null, so a refresh before the first bound value yields a
        /// section holding only the footer.
        /// </summary>
        private List<ContentElementModel> _contentElementModelList = new List<ContentElementModel>();


        /// <summary>
        /// Appends one new section to Root and fills it in list order; RefreshContent clears Root
        /// first, otherwise sections would accumulate.
        /// </summary>
        private void PopulateRoot()
        {
            // Element command bindings below resolve through this target to GuidelineViewModel
            // commands.
            var bindingTarget = this.CreateInlineBindingTarget<GuidelineViewModel>();

            var section = new Section();
            // The section is added even when the list is null, which leaves an empty section with
            // no footer.
            Root.Add(section);
            if (_contentElementModelList != null)
            {
                foreach (var elementModel in _contentElementModelList)
                {
                    // Each model matches at most one type string, and unrecognised types add
                    // nothing. MultiLink binds two commands: one for detail navigation and one for
                    // external navigation.
                    if (elementModel.ElementType == "MultiLink")
                    {
                        var multiLinkElement = new MultiLinkElement(elementModel, null, null);
                        multiLinkElement.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateDetailViewCommand);
                        multiLinkElement.Bind(bindingTarget, element => element.SelectedCommandExternal, vm => vm.NavigateExternalCommand);
                        section.Add(multiLinkElement);
                    }

                    if (elementModel.ElementType == "Link")
                    {
                        var linkElementView = new GuidelineLinkElement(elementModel, null);
                        linkElementView.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateDetailViewCommand);
                        section.Add(linkElementView);
                    }

                    if (elementModel.ElementType == "Figure")
                    {
                        var linkElementView = new FigureLinkElement(elementModel, null);
                        linkElementView.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateFigureViewCommand);
                        section.Add(linkElementView);
                    }

                    if (elementModel.ElementType == "Section")
                    {
                        var sectionHeaderView = new SectionHeadingElement(elementModel);
                        section.Add(sectionHeaderView);
                    }

                    if (elementModel.ElementType == "WebView")
                    {
                        var webElement = new WebElement(elementModel);
                        section.Add(webElement);
                    }

                    if (elementModel.ElementType == "Title")
                    {
                        var titleElement = new TitleElement(elementModel);
                        section.Add(titleElement);
                    }

                    // From here the checks form an else-if chain, unlike the independent ifs
                    // above; because ElementType holds one value, the outcome is the same.
                    if (elementModel.ElementType == "Heading")
                    {
                        var headingElement = new HeadingElement(elementModel);
                        section.Add(headingElement);
                    }

                    else if (elementModel.ElementType == "Paragraph")
                    {
                        var paragraphElement = new ParagraphElement(elementModel);
                        section.Add(paragraphElement);
                    }

                    else if (elementModel.ElementType == "NavigationInternal")
                    {
                        var internalNavigationElement = new NavigationElement(elementModel);
                        // Internal and external navigation use the same element class and differ
                        // only in the command they run: ChangeContentCommand here,
                        // NavigateDetailViewCommand below.
                        internalNavigationElement.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.ChangeContentCommand);
                        section.Add(internalNavigationElement);
                    }

                    else if (elementModel.ElementType == "NavigationExternal")
                    {
                        var externalNavigationElement = new NavigationElement(elementModel);
                        externalNavigationElement.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateDetailViewCommand);
                        section.Add(externalNavigationElement);
                    }

                    else if (elementModel.ElementType == "Expand")
                    {
                        var expandView = new ExpandElement(elementModel);
                        section.Add(expandView);
                    }

                    else if (elementModel.ElementType == "Image")
                    {
                        // Adds the fixed ImageElementView layout; no data from the element model
                        // is passed to it.
                        var imageView = new ViewElement(Resource.Layout.ImageElementView);
                        section.Add(imageView);
                    }
                }

                // The footer always comes after all content and is added only when the list is
                // non-null.
                var footerElement = new ViewElement(Resource.Layout.GuidelineFooterView);
                section.Add(footerElement);

                // Scrolls back to the first row so a rebuilt list does not keep the previous
                // scroll position.
                ListView.SetSelection(0);
            }
        }

        public void RefreshContent()
        {
            // The count check skips Clear when Root has no sections yet, as on the first
            // population.
            if (Root.Sections.Count > 0)
            {
                Root.Clear();
            }
            PopulateRoot();
        }
    }
}
