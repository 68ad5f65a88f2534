// Stand-in for ModernUI for WPF (FirstFloor.ModernUI), which no package registry here serves.
// It holds only what this program names: the page interface that ModernUI's frame calls.
// Swap this folder for the real library where it can be had.
using FirstFloor.ModernUI.Windows.Navigation;

namespace FirstFloor.ModernUI.Windows
{
    /// <summary>
    /// A page that the frame tells when it is shown, left or about to be left.
    /// </summary>
    public interface IContent
    {
        void OnFragmentNavigation(FragmentNavigationEventArgs e);

        void OnNavigatedFrom(NavigationEventArgs e);

        void OnNavigatedTo(NavigationEventArgs e);

        void OnNavigatingFrom(NavigatingCancelEventArgs e);
    }
}
