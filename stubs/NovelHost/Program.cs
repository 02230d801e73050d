// Stand-in for the Novel workstation: loads the plug-in, shows its activity and runs its processing steps.
using NovelGeneralFactoryNS;
using NovelProtocolInterface;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace NovelHost
{
    public class Program
    {
        [STAThread]
        public static void Main()
        {
            NovelGeneralActivity.NovelGeneralActivity activity = NovelGeneralFactory.Instance().CreateObject("SalivaryDataSelectorActivity") as NovelGeneralActivity.NovelGeneralActivity;
            activity.Init();

            DockPanel content = new DockPanel();
            UIElement panel = activity.ActivityPanel as UIElement;
            DockPanel.SetDock(panel, Dock.Left);
            content.Children.Add(panel);
            content.Children.Add(activity.ActivityDisplayWidget as UIElement);
            activity.ActivityDisplayWidget.Show(true);
            Window window = new Window();
            window.Title = activity.ActivityDisplayName;
            window.Content = content;

            Thread processingThread = new Thread(() =>
            {
                activity.Run();
                INovelActivityDataSource output = activity.Outputers[0].DataSource;
                Console.WriteLine(output.Name + ": " + output.DataBody);
            });
            processingThread.IsBackground = true;
            processingThread.Start();

            new Application().Run(window);
        }
    }
}
