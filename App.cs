using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Windows;
using FirstFloor.ModernUI.Windows;
using FirstFloor.ModernUI.Windows.Navigation;

namespace DalbeDor
{
    /// <summary>
    /// The start: makes the databases, finds the new-anime page by its ContentUri among the
    /// program's MEF exports, and shows it as ModernUI's frame would.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new ImageDownloadApplication.Sqlite();
            using (CompositionContainer container = new CompositionContainer(new AssemblyCatalog(Assembly.GetExecutingAssembly())))
            {
                IContent page = container.GetExports<IContent, IContentMetadata>()
                    .First(export => export.Metadata.ContentUri == "CloudSearch_ShowList_NewAnime").Value;
                page.OnNavigatedTo(new NavigationEventArgs());
                new App().Run(new Window { Title = "DalbeDor", Content = page });
            }
        }
    }
}
