/*
 * Entry point that returns the creator which builds this library's activity.
 */
using NovelGeneralCreatorNS;
using SalivaryDataSelector;

namespace NovelGeneralFactoryNS
{
    public class DllMain
    {
        public INovelGeneralCreator CreateGFCreator()
        {
            return new NovelGFCreator();
        }
    }
}
