// Stand-in for ModernUI for WPF (FirstFloor.ModernUI), which no package registry here serves.
// The event arguments that IContent's methods take; this program reads none of their members.
// Swap this folder for the real library where it can be had.
using System;

namespace FirstFloor.ModernUI.Windows.Navigation
{
    public class FragmentNavigationEventArgs : EventArgs
    {
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigatingCancelEventArgs : EventArgs
    {
    }
}
