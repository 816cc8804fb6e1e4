/*
 * Flat record of per-user client preferences, held as public fields. They cover login memory,
 * contact-list display, skin, main and chat window behaviour, message display and storage, alert
 * sounds, and file-transfer folders and limits. No field is initialised, so a new instance has
 * every flag false, every number zero and every path or sound name null until assigned.
 */
namespace VelvaTo.Messenger
{
    public class UserOptions
    {
        public bool RememberPassword;
        public bool PageContactsShowFrequentContacts;
        public bool PageContactsShowCrowds;
        public bool PageContactsGroupByProperty;
        public int SkinID;
        public int MainWindowShowsAnimation;
        public int MainWindowsCloseAnimation;
        public bool MainWindowShowsPageContacts;
        public bool MainWindowShowsPageOrganization;
        public bool MainWindowsShowPagePrograms;
        public bool MainWindowsShowPageCompanyHomePage;
        public bool MainWindowAlwaysOnTop;
        public bool MainWindowShowRemindWhenClose;
        public bool MainWindowAutoHide;
        public bool ChatWindowAlwaysOnTop;
        public bool ChatWindowOpenInNewPage;
        public int WayOfCloseMainWindow;
        public bool MessageShowEmoticon;
        public bool MessageShowUserEmoticon;
        public bool MessageShowTime;
        public bool MessageShowMessageOrderByTime;
        public bool MessageAllowWindowVibration;
        public bool MessageAutoPlayMultimedia;
        public bool MessageReceiveStrangerMessage;
        public bool MessageAutoShowOfflineMessage;
        public bool MessageAutoSaveHistoricRecord;
        public bool MessageShowOfflineMessageInMain;
        /// <summary>
        /// Folder settings are plain strings, and nothing here checks that the path exists.
        /// </summary>
        public string MessageSaveFolder;
        public int RemindWay;
        public bool RingAllSilent;
        public string RingContactsOnline;
        public string RingContactsOffline;
        public string RingNewMessage;
        public string RingAudioCall;
        public string RingVideoCall;
        public string RingWindowVibration;
        public string FileTransferReceivedFileFolder;
        public bool FileTransferAutoRefuseUnSafeTypeFiles;
        /// <summary>
        /// Both limits are ints, so neither can exceed int.MaxValue in whatever unit callers apply.
        /// </summary>
        public int FileTransferAcceptFileSizeUpLimit;
        public int FileTransferRemindClearFolderSizeLimit;
    }
}
