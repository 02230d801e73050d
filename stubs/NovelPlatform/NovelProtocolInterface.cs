// Stand-in for the Novel imaging platform: the interfaces between the host and its activities.
namespace NovelProtocolInterface
{
    public interface INovelActivity
    {
    }

    public interface INovelActivityNotify
    {
        bool CheckExitEvent(INovelActivity activity);
    }

    public interface INovelActivityDisplayWidget
    {
        INovelActivity Activity { get; set; }
        string Title { get; set; }
        void Show(bool bShow);
        void UpdatePanel(string updateContent = "");
    }

    public interface INovelActivityDataSource
    {
        string Name { get; }
        object DataBody { get; set; }
    }

    public class NovelDataSourceType
    {
    }

    public class NovelActivityDataSource : INovelActivityDataSource
    {
        public NovelActivityDataSource(string strName, NovelDataSourceType dataSourceType)
        {
            Name = strName;
        }
        public string Name { get; }
        public object DataBody { get; set; }
    }

    public class NovelActivityConnector
    {
        public INovelActivityDataSource DataSource { get; private set; }

        public void DataFlow(INovelActivityDataSource dataSource)
        {
            DataSource = dataSource;
        }
    }
}
