// Stand-in for the Novel imaging platform: the factory that loads plug-ins and creates their classes by name.
using NovelGeneralCreatorNS;
using NovelImageInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace NovelGeneralCreatorNS
{
    public interface INovelGeneralCreator
    {
        string[] GFClassList { get; set; }
        object CreateObject(string strClassName);
    }
}

namespace NovelGeneralFactoryNS
{
    public class NovelGeneralFactory
    {
        static NovelGeneralFactory m_instance = null;
        readonly List<INovelGeneralCreator> m_creators = new List<INovelGeneralCreator>();

        public static NovelGeneralFactory Instance()
        {
            if (m_instance == null)
            {
                m_instance = new NovelGeneralFactory();
            }
            return m_instance;
        }

        NovelGeneralFactory()
        {
            m_creators.Add(new NovelImageCreator());
            foreach (string strFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type dllMain = Assembly.LoadFrom(strFile).GetType("NovelGeneralFactoryNS.DllMain");
                if (dllMain != null)
                {
                    object creator = dllMain.GetMethod("CreateGFCreator").Invoke(Activator.CreateInstance(dllMain), null);
                    m_creators.Add((INovelGeneralCreator)creator);
                }
            }
        }

        public object CreateObject(string strClassName)
        {
            foreach (INovelGeneralCreator creator in m_creators)
            {
                if (Array.IndexOf(creator.GFClassList, strClassName) >= 0)
                {
                    return creator.CreateObject(strClassName);
                }
            }
            return null;
        }
    }
}
