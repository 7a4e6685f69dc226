/*
 * Builds a one-section dialog list with a heading that shows the view model's HeaderText. Below it
 * are clinician and patient summary rows whose SelectedCommand is bound to the view model's
 * navigation commands. Once the activity is created, the list view is styled with no dividers and
 * a white background.
 */
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using CrossUI.Droid.Dialog.Elements;
using CrossUI.Droid.Dialog.Enums;
using SolmeMex.Core.Model;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Elements;
using SolmeMex.Droid.Helper;
using SolmeMex.Droid.Views.Base;
using Android.Graphics;
using System.Linq.Expressions;
using Cirrious.MvvmCross.Binding;



namespace SolmeMex.Droid.Views
{
    public class GuidelineToolTypeFragment : MvxDialogListFragment
    {
         public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Runs after base.OnActivityCreated so that ListView already exists.
            ListViewHelper.HideDivider(ListView);
            ListView.SetBackgroundColor(Color.White);
        }
        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var bindingTarget = this.CreateInlineBindingTarget<GuidelineToolTypeViewModel>();

            Root = new RootElement();

            var section = new Section();
	
			// The cast fails if ViewModel is null or of another type, so the hosting activity must
			// set the view model before OnCreate runs.
			var heading = new ToolTypeHeadingElement(new ContentElementModel {ElementType = "Heading", Text = ((GuidelineToolTypeViewModel)ViewModel).HeaderText});
			section.Add(heading);

			var clinicianSummary = new HomeElement("Clinician Summary", "Clinician Summary") { ImageId = Resource.Drawable.clinician_summary };
			clinicianSummary.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigateClinicianGuidelineCommand);
			// Only the clinician row clears its accessory; the patient row keeps the element's
			// default.
			clinicianSummary.Accessory = UITableViewCellAccessory.None;
			section.Add(clinicianSummary);

			var patientSummary = new HomeElement("Patient Summary", "Patient Summary") { ImageId = Resource.Drawable.patient_summary };
			patientSummary.Bind(bindingTarget, element => element.SelectedCommand, vm => vm.NavigatePatientGuidelineCommand);
			section.Add(patientSummary);

			Root.Add(section);
        }  
    }
}
