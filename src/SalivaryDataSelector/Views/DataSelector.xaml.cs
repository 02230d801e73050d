/*
 * A WPF control that displays the activity's loaded DICOM instance. The constructor gets an image
 * window and a controller from the general factory, links them and places the window in
 * ImagePanel. UpdatePanel hands the activity's instance to the controller and invalidates the
 * window. isDataSrcValid tells the activity's processing loop whether an instance is loaded. Show
 * and onSizeChanged keep the control's visibility and the window's size in line with the control.
 */
using NovelGeneralFactoryNS;
using NovelImageInterface;
using NovelImageObjectNS;
using NovelProtocolInterface;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace SalivaryDataSelector
{
    public partial class DataSelector : UserControl, INovelActivityDisplayWidget
    {
        public INovelActivity Activity { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// These are null when the factory returns nothing for the name or an object of another
        /// type, and in that case no window is added.
        /// </summary>
        INovelGeneralDrawingWnd m_drawWnd = null;
        INovelGeneralDrawingController m_drawController = null;
        public DataSelector()
        {
            InitializeComponent();

            m_drawWnd = NovelGeneralFactory.Instance().CreateObject("NovelImageWindow") as INovelGeneralDrawingWnd;
            m_drawController = NovelGeneralFactory.Instance().CreateObject("NovelImageController") as INovelGeneralDrawingController;
            if ((m_drawController != null) && (m_drawWnd != null))
            {
                m_drawWnd.SetDrawingController(m_drawController, true);
                UserControl ctrl = m_drawWnd as UserControl;
                ImagePanel.Children.Add(ctrl);
                // At construction the panel may not be laid out yet, so its RenderSize can be 0 by
                // 0; onSizeChanged resizes the window later.
                m_drawWnd.MoveDrawingWnd(0, 0, ImagePanel.RenderSize.Width, ImagePanel.RenderSize.Height);
            }
        }
        private delegate void ShowDelegate();
        public void Show(bool bShow)
        {
            // Calls from other threads are queued to the UI thread with BeginInvoke, because
            // Visibility may only be set on the dispatcher thread; the change then happens later,
            // not before Show returns.
            if (System.Threading.Thread.CurrentThread != this.Dispatcher.Thread)
            {
                if (bShow)
                    this.Dispatcher.BeginInvoke(new ShowDelegate(() => { this.Visibility = System.Windows.Visibility.Visible; }));
                else
                    this.Dispatcher.BeginInvoke(new ShowDelegate(() => { this.Visibility = System.Windows.Visibility.Hidden; }));
            }
            else
            {
                if (bShow)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public void UpdatePanel(string updateContent = "")
        {
            // Only Update_Image is acted on; any other string, including the default empty one,
            // does nothing.
            switch (updateContent)
            {
                case DataSelectorActivityDefine.UpdateImage:
                    {
                        if (Activity is SalivaryDataSelectorActivity activity)
                        {
                            if (activity.SalivaryInstance != null)
                            {
                                // The instance goes to the controller first, and the invalidate
                                // then makes the window redraw with it.
                                m_drawController.SetDrawingObject(activity.SalivaryInstance);
                                m_drawWnd.InvalidateDrawingWnd();
                            }
                        }

                    }
                    break;
            }
        }
        private void onLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void onSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (m_drawWnd != null)
            {
                // Keeps the drawing window filling ImagePanel as the control is resized.
                m_drawWnd.MoveDrawingWnd(0, 0, ImagePanel.RenderSize.Width, ImagePanel.RenderSize.Height);
            }
        }
        /// <summary>
        /// The activity's step 0 loop polls this. It returns true only when Activity is the
        /// salivary activity and that activity holds an instance.
        /// </summary>
        public bool isDataSrcValid()
        {
            if (Activity is SalivaryDataSelectorActivity activity)
            {
                if (activity.SalivaryInstance != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
