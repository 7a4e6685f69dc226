/*
 * Adds no members; only its type distinguishes it from other presentation hints.
 */
using Cirrious.MvvmCross.ViewModels;

namespace JALTATO.FindNeurologistApi.ViewModels
{
	public class RootPresentationHint : MvxPresentationHint
	{
	}
}
