using Cirrious.MvvmCross.ViewModels;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	/// <summary>
	/// Base of the finder's screen view models.
	/// </summary>
	public class BaseViewModel : MvxViewModel
	{
	}
}
