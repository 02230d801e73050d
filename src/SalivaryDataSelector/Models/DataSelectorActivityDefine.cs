/*
 * String keys for the activity's processing-step name and for the widget's image-update request.
 */
namespace SalivaryDataSelector
{
    public class DataSelectorActivityDefine
    {
        public const string StepName1 = "Step_OpenImage";
        public const string UpdateImage = "Update_Image";
    }
}
