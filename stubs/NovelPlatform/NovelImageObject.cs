// Stand-in for the Novel imaging platform: the DICOM study tree and its instances, read through GDCM.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NovelImageObjectNS
{
    public class NovelInstance
    {
        readonly byte[] m_pixelBuffer;

        public NovelInstance(byte[] pixelBuffer)
        {
            m_pixelBuffer = pixelBuffer;
        }

        public T[] GetPixelData<T>() where T : struct
        {
            int valueSize = Marshal.SizeOf(typeof(T));
            T[] values = new T[m_pixelBuffer.Length / valueSize];
            Buffer.BlockCopy(m_pixelBuffer, 0, values, 0, values.Length * valueSize);
            return values;
        }
    }

    public class NovelStudyTree
    {
        static NovelStudyTree m_instance = null;

        public static NovelStudyTree Instance()
        {
            if (m_instance == null)
            {
                m_instance = new NovelStudyTree();
            }
            return m_instance;
        }

        public void OpenDicomFile(string strFile, ref List<NovelInstance> instanceList)
        {
            using (gdcm.ImageReader reader = new gdcm.ImageReader())
            {
                reader.SetFileName(strFile);
                if (reader.Read())
                {
                    gdcm.Image image = reader.GetImage();
                    byte[] pixelBuffer = new byte[image.GetBufferLength()];
                    image.GetBuffer(pixelBuffer);
                    instanceList.Add(new NovelInstance(pixelBuffer));
                }
            }
        }
    }
}
