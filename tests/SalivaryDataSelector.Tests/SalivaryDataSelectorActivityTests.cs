/*
 * Tests the salivary data selector activity as the host gets it: by class name from the platform
 * factory. The DICOM tests then call the activity's private openDicomFile by reflection, with a
 * file from the test output directory, and check what SalivaryInstance holds afterwards.
 */
using NovelGeneralFactoryNS;
using SalivaryDataSelector;
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace SalivaryDataSelector.Tests
{
    public class SalivaryDataSelectorActivityTests
    {
        /// <summary>
        /// The as cast turns a missing class, or an object of another type, into null, which the
        /// first test's NotNull check catches.
        /// </summary>
        static SalivaryDataSelectorActivity CreateActivity()
        {
            return NovelGeneralFactory.Instance().CreateObject("SalivaryDataSelectorActivity") as SalivaryDataSelectorActivity;
        }

        static void OpenDicomFile(SalivaryDataSelectorActivity activity, string strFile)
        {
            // Looked up by name, so renaming the private method makes GetMethod return null and
            // Invoke throw.
            MethodInfo openDicomFile = typeof(SalivaryDataSelectorActivity).GetMethod("openDicomFile", BindingFlags.NonPublic | BindingFlags.Instance);
            openDicomFile.Invoke(activity, new object[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile) });
        }

        [Fact]
        public void FactoryLoadsThePlugInAndCreatesTheActivity()
        {
            SalivaryDataSelectorActivity activity = CreateActivity();

            Assert.NotNull(activity);
            Assert.Equal("SalivaryDataSelectorActivity", activity.ActivityName);
            // Assert.Single fails unless there is exactly one command, and returns that command.
            Assert.Equal(DataSelectorCommandDefine.Command_OpenDicomFile, Assert.Single(activity.CustomPanelCommands).CommandID);
            Assert.Null(NovelGeneralFactory.Instance().CreateObject("UnknownActivity"));
        }

        [Fact]
        public void OpenDicomFileKeepsTheImageAndItsPixels()
        {
            SalivaryDataSelectorActivity activity = CreateActivity();

            OpenDicomFile(activity, "Data/salivary.dcm");

            // Both asserts read the same four 16-bit values: -2 as short has the bits 0xfffe when
            // read as ushort.
            Assert.Equal(new short[] { 1, -2, 0x1234, 0x7fff }, activity.SalivaryInstance.GetPixelData<short>());
            Assert.Equal(new ushort[] { 1, 0xfffe, 0x1234, 0x7fff }, activity.SalivaryInstance.GetPixelData<ushort>());
        }

        [Fact]
        public void OpenDicomFileIgnoresAFileThatIsNotDicom()
        {
            SalivaryDataSelectorActivity activity = CreateActivity();

            OpenDicomFile(activity, "xunit.runner.json");

            Assert.Null(activity.SalivaryInstance);
        }
    }
}
