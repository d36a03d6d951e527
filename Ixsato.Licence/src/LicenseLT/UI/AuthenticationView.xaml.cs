/*
 * Code-behind for the login window. The two-argument constructor sets the window title and
 * installs a new AuthenticationVM built from the licence manager as DataContext.
 * LicenseManagerBase reads that view model back to get the username and the Close flag.
 */
using Ixsato.Licence;
using Ixsato.Licence.Services.Models;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Ixsato.LicenseLT.UI
{
    public partial class AuthenticationView : Window
    {
        private AuthenticationVM _vm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthenticationView()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthenticationView(ILicenseManagerLT licenseManager, string title)
        {
            InitializeComponent();
            Title = title;
            // The view model is kept in _vm and also exposed through DataContext, which is where
            // callers cast it back to AuthenticationVM.
            _vm = new AuthenticationVM(licenseManager);
            DataContext = _vm;
        }
    }
}
