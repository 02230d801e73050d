/*
 * Holds the command ID string that the activity's panel button and its command handler share.
 */
namespace SalivaryDataSelector
{
    public class DataSelectorCommandDefine
    {
        public const string Command_OpenDicomFile = "OpenDicomFile";
    }
}
