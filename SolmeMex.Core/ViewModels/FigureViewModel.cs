/*
 * Holds a figure's text, image, header and description. Init fills them from the navigation
 * parameters that GuidelineViewModel.NavigateFigureView passes by matching names.
 */
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Core.ViewModels
{
	public class FigureViewModel : MvxViewModel
	{
		public string Text { get; set; }

		public string Image { get; set; }

		public string Header { get; set; }

        public string Description { get; set; }

		public void Init (string text, string header, string image, string description)
		{
			this.Text = text;
			this.Image = image;
			this.Header = header;
		    this.Description = description;
		}
	}
}
