// Stand-in for the Novel imaging platform: the panel that shows an activity's commands as buttons.
using NovelGeneralActivity;
using System.Windows.Controls;

namespace NovelUILib
{
    public class NovelCustomControlPanel : StackPanel
    {
        public NovelCustomControlPanel(NovelGeneralActivity.NovelGeneralActivity activity, CustomPanelCommand[] commands)
        {
            foreach (CustomPanelCommand command in commands)
            {
                Button button = new Button();
                button.Content = command.DisplayText;
                button.Click += (sender, e) =>
                {
                    activity.OnCustomPanelCommand(command.CommandID, command.Additional);
                    activity.Resume();
                };
                Children.Add(button);
            }
        }
    }
}
