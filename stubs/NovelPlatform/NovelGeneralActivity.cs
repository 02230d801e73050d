// Stand-in for the Novel imaging platform: the activity base class that runs an activity's processing steps.
using NovelProtocolInterface;
using System.Collections.Generic;
using System.Threading;

namespace NovelGeneralActivity
{
    public class CustomPanelCommand
    {
        public string CommandID { get; set; }
        public string CommandType { get; set; }
        public string DisplayText { get; set; }
        public string IconFile { get; set; }
        public object Additional { get; set; }
    }

    public class ActivityProcessingStep
    {
        public ActivityProcessingStep(string strStepName)
        {
            StepName = strStepName;
        }
        public string StepName { get; }
    }

    public abstract class NovelGeneralActivity : INovelActivity
    {
        protected CustomPanelCommand[] _CustomPanelCommands = null;
        protected List<ActivityProcessingStep> _activityProcessingStep = new List<ActivityProcessingStep>();
        protected int _currentProcessingStepIndex = 0;
        protected object _ActivityPanel = null;
        protected INovelActivityDisplayWidget _ActivityDisplayWidget = null;
        readonly AutoResetEvent m_resumeEvent = new AutoResetEvent(false);

        public abstract string ActivityName { get; }
        public string ActivityDisplayName { get; set; }
        public CustomPanelCommand[] CustomPanelCommands { get { return _CustomPanelCommands; } }
        public object ActivityPanel { get { return _ActivityPanel; } }
        public INovelActivityDisplayWidget ActivityDisplayWidget { get { return _ActivityDisplayWidget; } }
        public NovelActivityConnector[] Inputers { get; } = { new NovelActivityConnector() };
        public NovelActivityConnector[] Outputers { get; } = { new NovelActivityConnector() };
        public INovelActivityNotify ActivityNotify { get; set; }

        public virtual int Init()
        {
            return 0;
        }

        public int Run()
        {
            int retVal = 0;
            while (retVal == 0 && _currentProcessingStepIndex < _activityProcessingStep.Count)
            {
                retVal = DataProcessingStep();
            }
            return retVal;
        }

        protected virtual int DataProcessingStep()
        {
            _currentProcessingStepIndex++;
            return 0;
        }

        public void Suspend()
        {
            m_resumeEvent.WaitOne();
        }

        public void Resume()
        {
            m_resumeEvent.Set();
        }

        public virtual int OnCustomPanelCommand(string strCommandID, object value)
        {
            return 0;
        }
    }
}
