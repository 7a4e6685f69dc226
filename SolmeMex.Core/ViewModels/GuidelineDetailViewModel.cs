/*
 * Takes the guidelineId navigation parameter and exposes it unchanged as Url.
 */
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Core.ViewModels
{
	public class GuidelineDetailViewModel : MvxViewModel
	{
		public string Url { get; set; }

		public void Init(string guidelineId)
		{
			this.Url = guidelineId;
		}
	}
}
