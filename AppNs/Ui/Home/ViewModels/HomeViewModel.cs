/*
 * The start page; the shell opens it first, through the factory registered under VarKeys.StartPage.
 */
using System.ComponentModel.Composition;
using AppBaseNs.Interfaces;
using AppBaseNs.ShellServices;

namespace AppNs.Ui.Home.ViewModels
{
    [Export(typeof(IStartPage))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class HomeViewModel : Document, IStartPage
    {
        public HomeViewModel()
        {
            DisplayName = "Начало";
        }
    }
}
