/*
 * Factory that maps a class-name string to a new object of the single activity class it supports,
 * and reports that name in its class list.
 */
using NovelGeneralCreatorNS;

namespace SalivaryDataSelector
{
    public class NovelGFCreator : INovelGeneralCreator
    {
        public string[] GFClassList
        {
            get { return m_supportedClassNames; }
            // Assignments to GFClassList are discarded.
            set { }
        }

        readonly string[] m_supportedClassNames = new[]
        {
            "SalivaryDataSelectorActivity"
        };
        public object CreateObject(string strClassName)
        {

            object createdObject = null;
            switch (strClassName)
            {
                // This label must match the entry in m_supportedClassNames.
                case "SalivaryDataSelectorActivity":
                    createdObject = new SalivaryDataSelectorActivity();
                    break;
            }

            // An unrecognised class name yields null.
            return createdObject;
        }

    }
}
