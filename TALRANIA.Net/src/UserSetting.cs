/*
 * Plain settings holder with two integer options and nine boolean flags. The integers start at 0
 * and the flags start false until a caller sets them.
 */
namespace TALRANIA.Net
{
    public class UserSetting
    {
        public int ClientIDSort { get; set; }
        public int IdleTime { get; set; }

        public bool AutoSaveGrid { get; set; }
        public bool AutoSaveWorkspace { get; set; }
        public bool EnableBrowser { get; set; }
        public bool AutoPrice { get; set; }

        public bool ConfimOrder { get; set; }
        public bool MessageOrder { get; set; }
        public bool SoundOrder { get; set; }
        public bool FastOrder { get; set; }
        public bool ExitOrder { get; set; }
    }
}
