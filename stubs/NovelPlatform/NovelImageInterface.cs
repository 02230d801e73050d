// Stand-in for the Novel imaging platform: the image window and its controller (a renderer: it draws no image).
using NovelGeneralCreatorNS;
using System.Windows;
using System.Windows.Controls;

namespace NovelImageInterface
{
    public interface INovelGeneralDrawingController
    {
        void SetDrawingObject(object drawingObject);
    }

    public interface INovelGeneralDrawingWnd
    {
        void SetDrawingController(INovelGeneralDrawingController controller, bool bOwner);
        void MoveDrawingWnd(double x, double y, double width, double height);
        void InvalidateDrawingWnd();
    }

    public class NovelImageController : INovelGeneralDrawingController
    {
        public object DrawingObject { get; private set; }

        public void SetDrawingObject(object drawingObject)
        {
            DrawingObject = drawingObject;
        }
    }

    public class NovelImageWindow : UserControl, INovelGeneralDrawingWnd
    {
        public INovelGeneralDrawingController DrawingController { get; private set; }

        public void SetDrawingController(INovelGeneralDrawingController controller, bool bOwner)
        {
            DrawingController = controller;
        }

        public void MoveDrawingWnd(double x, double y, double width, double height)
        {
            Margin = new Thickness(x, y, 0, 0);
            Width = width;
            Height = height;
        }

        public void InvalidateDrawingWnd()
        {
            InvalidateVisual();
        }
    }

    public class NovelImageCreator : INovelGeneralCreator
    {
        public string[] GFClassList { get; set; } = { "NovelImageWindow", "NovelImageController" };

        public object CreateObject(string strClassName)
        {
            switch (strClassName)
            {
                case "NovelImageWindow":
                    return new NovelImageWindow();
                case "NovelImageController":
                    return new NovelImageController();
            }
            return null;
        }
    }
}
