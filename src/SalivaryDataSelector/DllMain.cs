using System.Windows;
using NovelGeneralCreatorNS;
using SalivaryDataSelector;

namespace NovelGeneralFactoryNS
{
    public class DllMain
    {
        public INovelGeneralCreator CreateGFCreator()
        {
            NovelGFCreator creator = new NovelGFCreator();
            return creator;
        }
    }
}
