/*
 * An activity that lets the user pick a DICOM file, keeps the first instance in it, shows it in
 * the DataSelector widget and then passes it downstream. The constructor registers one grid-button
 * command and one processing step. Init builds the panel and widget and feeds a placeholder source
 * into the first inputer. OnCustomPanelCommand opens a file dialog and calls openDicomFile, which
 * stores the instance and asks the widget to redraw. Meanwhile step 0 of DataProcessingStep loops
 * until that instance exists and the widget confirms it, then sends it to the first outputer.
 */
using Microsoft.Win32;
using NovelGeneralActivity;
using NovelImageObjectNS;
using NovelProtocolInterface;
using NovelUILib;
using System.Collections.Generic;

namespace SalivaryDataSelector
{
    public class SalivaryDataSelectorActivity : NovelGeneralActivity.NovelGeneralActivity
    {
        /// <summary>
        /// Only openDicomFile sets this, and it stays null until a file yields at least one
        /// instance; the widget and step 0 read it.
        /// </summary>
        NovelInstance m_salivaryInstance = null;
        public override string ActivityName { get { return "SalivaryDataSelectorActivity"; } }

        public NovelInstance SalivaryInstance
        {
            get { return m_salivaryInstance; }
            // Assignments through this property are discarded, so the stored instance changes only
            // through openDicomFile.
            set { }
        }
        public SalivaryDataSelectorActivity()
        {
            _CustomPanelCommands = new CustomPanelCommand[]
            {
                    new CustomPanelCommand()
                    {
                        // This ID must match the case label in OnCustomPanelCommand, or pressing
                        // the button does nothing.
                        CommandID = DataSelectorCommandDefine.Command_OpenDicomFile,
                        CommandType = "GridButton",
                        DisplayText = "OpenDicomFile",
                        IconFile = "",
                        Additional = null
                    },
            };
            ActivityDisplayName = "唾液腺数据选择";
            // Only one step is registered, and DataProcessingStep handles only index 0.
            _activityProcessingStep.Add(new ActivityProcessingStep(DataSelectorActivityDefine.StepName1));
        }
        public override int Init()
        {
            // Panel and widget setup runs only when base initialisation returns 0; the base result
            // is returned either way.
            int retVal = base.Init();
            if (retVal == 0)
            {
                _ActivityPanel = new NovelCustomControlPanel(this, CustomPanelCommands);
                _ActivityDisplayWidget = new DataSelector();
                // The widget keeps this back reference so it can read SalivaryInstance when it
                // redraws and when it validates.
                _ActivityDisplayWidget.Activity = this;
                INovelActivityDataSource dataSource = new NovelActivityDataSource("Test", new NovelDataSourceType());
                // Sends a source named "Test" without setting its body into the first inputer, so
                // Inputers must already hold at least one element here.
                Inputers[0].DataFlow(dataSource);
            }
            return retVal;
        }
        protected override int DataProcessingStep()
        {
            int retVal = 0;
            switch (_currentProcessingStepIndex)
            {
                case 0:
                    // The loop ends once an instance is loaded and the widget reports it valid, or
                    // when the exit event fires. A file opened from the panel between passes is
                    // picked up on the next check.
                    while (true)
                    {
                        if (m_salivaryInstance != null)
                        {
                            if (_ActivityDisplayWidget is DataSelector dataSrc)
                            {
                                if (dataSrc.isDataSrcValid())
                                {
                                    INovelActivityDataSource dataSource = new NovelActivityDataSource("Image", new NovelDataSourceType());
                                    dataSource.DataBody = m_salivaryInstance;
                                    // The loaded instance goes out as the body of an "Image"
                                    // source through the first outputer, and the loop ends.
                                    Outputers[0].DataFlow(dataSource);
                                    break;
                                }
                            }
                        }

                        // This is reached on every pass that sent nothing, before the exit check.
                        Suspend();

                        if (ActivityNotify != null)
                        {
                            // An exit event ends the loop without sending anything downstream.
                            if (ActivityNotify.CheckExitEvent(this))
                                break;
                        }
                    }

                    break;
            }

            // Base processing runs after the switch whether or not data was sent.
            return base.DataProcessingStep();
        }
        private bool openDicomFile(string strFile)
        {
            bool bRet = false;

            List<NovelInstance> openInstanceList = new List<NovelInstance>();
            // Fills openInstanceList with the instances found in the file.
            NovelStudyTree.Instance().OpenDicomFile(strFile, ref openInstanceList);

            if (openInstanceList.Count > 0)
            {
                // Only the first instance is kept; any others from the same file are ignored.
                NovelInstance instance = openInstanceList[0];
                m_salivaryInstance = instance;

                //使用short
                short[] imageIValues = instance.GetPixelData<short>();

                //使用ushort
                ushort[] imageUValues = instance.GetPixelData<ushort>();

                bRet = true;
            }

            // The widget redraws only after a successful load, so a file with no instances leaves
            // the earlier instance and image in place.
            if (_ActivityDisplayWidget != null && bRet == true)
            {
                _ActivityDisplayWidget.UpdatePanel(DataSelectorActivityDefine.UpdateImage);
            }
            return true;
        }
        public override int OnCustomPanelCommand(string strCommandID, object value)
        {
            switch (strCommandID)
            {
                case DataSelectorCommandDefine.Command_OpenDicomFile:
                    // The dialog allows a single file, and cancelling leaves the current instance
                    // unchanged.
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Multiselect = false;
                    if (openFileDialog.ShowDialog() == true)
                    {
                        openDicomFile(openFileDialog.FileName);
                    }
                    break;
            }

            // Returns 0 for every command ID, whether it was handled or not.
            return 0;
        }
    }
}
