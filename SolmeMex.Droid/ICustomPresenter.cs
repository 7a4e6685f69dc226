/*
 * Declares a contract that registers an IFragmentHost for a view model type; the host's Show
 * method accepts MvvmCross view model requests.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using JALTATO.FindNeurologistApi.ViewModels;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using Application = Android.App.Application;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Droid.Views;
using SolmeMex.Droid.Views.Base;
using Object = Java.Lang.Object;

namespace SolmeMex.Droid
{
    public interface ICustomPresenter
    {
        void Register(Type viewModelType, IFragmentHost host);
    }
}
