/*
 * Declares a host that takes an MvvmCross view model request and returns a bool from Show.
 */
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Droid.Views.Base
{
    public interface IFragmentHost
    {
        bool Show(MvxViewModelRequest request);
    }
}
