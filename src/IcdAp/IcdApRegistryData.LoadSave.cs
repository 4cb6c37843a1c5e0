namespace IcdAp
{
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// Loading and saving of the settings. Every key, value name and default is a resource:
    /// REG_KEY_* (the group's subkey), REG_VAL_* (the value name) and DEF_* (the default).
    /// </summary>
    public partial class IcdApRegistryData
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER (set in Init), so the settings are kept per Windows user.
        /// </summary>
        private const string REG_BASE_SUB_KEY = "Software\\IcdAp\\";

        private void Init()
        {
            // Created first, because every group key, value name and default below is looked up
            // through it.
            resMng = new ResourceManager("IcdAp.Strings", typeof(IcdApRegistryData).Assembly);
            icdReg = new IcdApRegistry();
            // Base key and subkey are set before any Init* read, so every read lands under
            // HKEY_CURRENT_USER\Software\IcdAp\.
            icdReg.ChangeBaseKey(Registry.CurrentUser);
            icdReg.ChangeBaseSubKey(REG_BASE_SUB_KEY);

            InitMainFormData();
            InitMainOptionFormData();
        }

        private void InitMainFormData()
        {
            // Each value read here is written back by SetRegistryMainFormData under the same
            // resource names. Add or rename a value in both places.
            string strKey = resMng.GetString("REG_KEY_WINDOW");
            nMainRect = GetRegistryValueByInt32Arg(strKey, "REG_VAL_MAIN_RECT", "DEF_MAIN_RECT");
            nDevicePos = GetRegistryValueByInt32(strKey, "REG_VAL_DEVICE_POS", "DEF_DEVICE_POS");
            nPcPos = GetRegistryValueByInt32(strKey, "REG_VAL_PC_POS", "DEF_PC_POS");
            nCenterPos = GetRegistryValueByInt32(strKey, "REG_VAL_CENTER_POS", "DEF_CENTER_POS");
            strFolderName = GetRegistryValueByString(strKey, "REG_VAL_FOLDER_NAME", "DEF_FOLDER_NAME");
            nPlayerState = GetRegistryValueByInt32(strKey, "REG_VAL_PLAYER_STATE", "DEF_PLAYER_STATE");
            nPlayerData = GetRegistryValueByInt32Arg(strKey, "REG_VAL_PLAYER_DATA", "DEF_PLAYER_DATA");
            nSimpleLocation = GetRegistryValueByInt32Arg(strKey, "REG_VAL_SIMPLE_LOCATION", "DEF_SIMPLE_LOCATION");
            nSimpleFront = GetRegistryValueByInt32(strKey, "REG_VAL_SIMPLE_FRONT", "DEF_SIMPLE_FRONT");
            nDockPicLocation = GetRegistryValueByInt32Arg(strKey, "REG_VAL_DOCK_PIC_LOCATION", "DEF_DOCK_PIC_LOCATION");
            nDockPicState = GetRegistryValueByInt32(strKey, "REG_VAL_DOCK_PIC_STATE", "DEF_DOCK_PIC_STATE");
            nDockPicSeparation = GetRegistryValueByInt32(strKey, "REG_VAL_DOCK_PIC_SEPARATION", "DEF_DOCK_PIC_SEPARATION");
            nListColumnWidth = GetRegistryValueByInt32Arg(strKey, "REG_VAL_LIST_COLUMN_WIDTH", "DEF_LIST_COLUMN_WIDTH");
            nToolBarState = GetRegistryValueByInt32(strKey, "REG_VAL_TOOLBAR_STATE", "DEF_TOOLBAR_STATE");
            nViewSelection = GetRegistryValueByInt32Arg(strKey, "REG_VAL_VIEW_SELECTION", "DEF_VIEW_SELECTION");
            nWindowState = GetRegistryValueByInt32(strKey, "REG_VAL_WINDOW_STATE", "DEF_WINDOW_STATE");
            nPCFileColumnOrder = GetRegistryValueByInt32Arg(strKey, "REG_VAL_PC_FILE_COLUMN_ORDER", "DEF_PC_FILE_COLUMN_ORDER");
            nDeviceFileColumnOrder = GetRegistryValueByInt32Arg(strKey, "REG_VAL_DEVICE_FILE_COLUMN_ORDER", "DEF_DEVICE_FILE_COLUMN_ORDER");
            nDeviceFolderColumnOrder = GetRegistryValueByInt32Arg(strKey, "REG_VAL_DEVICE_FOLDER_COLUMN_ORDER", "DEF_DEVICE_FOLDER_COLUMN_ORDER");
            nShowMsg = GetRegistryValueByInt32(strKey, "REG_VAL_SHOW_MSG", "DEF_SHOW_MSG");
        }

        public void SetRegistryMainFormData()
        {
            // Must stay paired with InitMainFormData: same group, same value name and the same
            // Int32, Int32Arg or String kind, or a saved value will not read back as written.
            string strKey = resMng.GetString("REG_KEY_WINDOW");
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_MAIN_RECT", nMainRect);
            SetRegistryValueByInt32(strKey, "REG_VAL_DEVICE_POS", nDevicePos);
            SetRegistryValueByInt32(strKey, "REG_VAL_PC_POS", nPcPos);
            SetRegistryValueByInt32(strKey, "REG_VAL_CENTER_POS", nCenterPos);
            SetRegistryValueByString(strKey, "REG_VAL_FOLDER_NAME", strFolderName);
            SetRegistryValueByInt32(strKey, "REG_VAL_PLAYER_STATE", nPlayerState);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_PLAYER_DATA", nPlayerData);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_SIMPLE_LOCATION", nSimpleLocation);
            SetRegistryValueByInt32(strKey, "REG_VAL_SIMPLE_FRONT", nSimpleFront);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_DOCK_PIC_LOCATION", nDockPicLocation);
            SetRegistryValueByInt32(strKey, "REG_VAL_DOCK_PIC_STATE", nDockPicState);
            SetRegistryValueByInt32(strKey, "REG_VAL_DOCK_PIC_SEPARATION", nDockPicSeparation);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_LIST_COLUMN_WIDTH", nListColumnWidth);
            SetRegistryValueByInt32(strKey, "REG_VAL_TOOLBAR_STATE", nToolBarState);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_VIEW_SELECTION", nViewSelection);
            SetRegistryValueByInt32(strKey, "REG_VAL_WINDOW_STATE", nWindowState);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_PC_FILE_COLUMN_ORDER", nPCFileColumnOrder);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_DEVICE_FILE_COLUMN_ORDER", nDeviceFileColumnOrder);
            SetRegistryValueByInt32Arg(strKey, "REG_VAL_DEVICE_FOLDER_COLUMN_ORDER", nDeviceFolderColumnOrder);
            SetRegistryValueByInt32(strKey, "REG_VAL_SHOW_MSG", nShowMsg);
        }

        private void InitPcSaveTabData()
        {
            // Every flag read here has a match in SetRegistryPcSaveTabData. Keep the two lists in
            // step.
            string strKey = resMng.GetString("REG_KEY_PCSAVE");
            bModel = GetRegistryValueByBoolean(strKey, "REG_VAL_MODEL", "DEF_MODEL");
            bFolderNo = GetRegistryValueByBoolean(strKey, "REG_VAL_FOLDER_NO", "DEF_FOLDER_NO");
            bFolderTitle = GetRegistryValueByBoolean(strKey, "REG_VAL_FOLDER_TITLE", "DEF_FOLDER_TITLE");
            bMsgNo = GetRegistryValueByBoolean(strKey, "REG_VAL_MSG_NO", "DEF_MSG_NO");
            bUsername = GetRegistryValueByBoolean(strKey, "REG_VAL_USERNAME", "DEF_USERNAME");
            bTitle = GetRegistryValueByBoolean(strKey, "REG_VAL_TITLE", "DEF_TITLE");
            bRecMode = GetRegistryValueByBoolean(strKey, "REG_VAL_REC_MODE", "DEF_REC_MODE");
            bRecDate = GetRegistryValueByBoolean(strKey, "REG_VAL_REC_DATE", "DEF_REC_DATE");
            bRecTime = GetRegistryValueByBoolean(strKey, "REG_VAL_REC_TIME", "DEF_REC_TIME");
            bWavFormat = GetRegistryValueByBoolean(strKey, "REG_VAL_WAV_FORMAT", "DEF_WAV_FORMAT");
        }

        private void SetRegistryPcSaveTabData()
        {
            string strKey = resMng.GetString("REG_KEY_PCSAVE");
            SetRegistryValueByBoolean(strKey, "REG_VAL_MODEL", bModel);
            SetRegistryValueByBoolean(strKey, "REG_VAL_FOLDER_NO", bFolderNo);
            SetRegistryValueByBoolean(strKey, "REG_VAL_FOLDER_TITLE", bFolderTitle);
            SetRegistryValueByBoolean(strKey, "REG_VAL_MSG_NO", bMsgNo);
            SetRegistryValueByBoolean(strKey, "REG_VAL_USERNAME", bUsername);
            SetRegistryValueByBoolean(strKey, "REG_VAL_TITLE", bTitle);
            SetRegistryValueByBoolean(strKey, "REG_VAL_REC_MODE", bRecMode);
            SetRegistryValueByBoolean(strKey, "REG_VAL_REC_DATE", bRecDate);
            SetRegistryValueByBoolean(strKey, "REG_VAL_REC_TIME", bRecTime);
            SetRegistryValueByBoolean(strKey, "REG_VAL_WAV_FORMAT", bWavFormat);
        }

        /// <summary>A stored order with an entry outside 0..11 gives way to the default</summary>
        private void InitViewTabData()
        {
            // When the check fails, the stored order is not read at all and SetDefaultViewData
            // takes over.
            if (IsCheckViewData())
                nCmdOrder = GetRegistryValueByInt32Arg(resMng.GetString("REG_KEY_VIEW"), "REG_VAL_CMD_ORDER", "DEF_CMD_ORDER");
            else
                SetDefaultViewData();
        }

        private void SetRegistryViewTabData()
        {
            SetRegistryValueByInt32Arg(resMng.GetString("REG_KEY_VIEW"), "REG_VAL_CMD_ORDER", nCmdOrder);
        }

        private void InitPlayTabData()
        {
            string strKey = resMng.GetString("REG_KEY_PLAY");
            bContinue = GetRegistryValueByBoolean(strKey, "REG_VAL_CONTINUE", "DEF_CONTINUE");
            nSrhSkip = GetRegistryValueByInt32(strKey, "REG_VAL_SRH_SKIP", "DEF_SRH_SKIP");
            nSrhBack = GetRegistryValueByInt32(strKey, "REG_VAL_SRH_BACK", "DEF_SRH_BACK");
        }

        private void SetRegistryPlayTabData()
        {
            string strKey = resMng.GetString("REG_KEY_PLAY");
            SetRegistryValueByBoolean(strKey, "REG_VAL_CONTINUE", bContinue);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_SKIP", nSrhSkip);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_BACK", nSrhBack);
        }

        private void InitMailTabData()
        {
            bAtchTool = GetRegistryValueByBoolean(resMng.GetString("REG_KEY_MAIL"), "REG_VAL_ATCH_TOOL", "DEF_ATCH_TOOL");
        }

        private void SetRegistryMailTabData()
        {
            SetRegistryValueByBoolean(resMng.GetString("REG_KEY_MAIL"), "REG_VAL_ATCH_TOOL", bAtchTool);
        }

        private void InitHotKeyTabData()
        {
            string strKey = resMng.GetString("REG_KEY_HOTKEY");
            bSetHotKey = GetRegistryValueByBoolean(strKey, "REG_VAL_SET_HOT_KEY", "DEF_SET_HOT_KEY");
            bAutoSrhBack = GetRegistryValueByBoolean(strKey, "REG_VAL_AUTO_SRH_BACK", "DEF_AUTO_SRH_BACK");
            // Each pair reads "REG_VAL_<name>_MOD" and "_KEY". For example, "PLAY" gives
            // REG_VAL_PLAY_MOD and REG_VAL_PLAY_KEY, the names SetRegistryHotKeyTabData writes.
            nPlayMod = GetHotKeyMod(strKey, "PLAY");
            nPlayKey = GetHotKeyKey(strKey, "PLAY");
            nStopMod = GetHotKeyMod(strKey, "STOP");
            nStopKey = GetHotKeyKey(strKey, "STOP");
            nSrhSkipMod = GetHotKeyMod(strKey, "SRH_SKIP");
            nSrhSkipKey = GetHotKeyKey(strKey, "SRH_SKIP");
            nSrhBackMod = GetHotKeyMod(strKey, "SRH_BACK");
            nSrhBackKey = GetHotKeyKey(strKey, "SRH_BACK");
            nMsgSkipMod = GetHotKeyMod(strKey, "MSG_SKIP");
            nMsgSkipKey = GetHotKeyKey(strKey, "MSG_SKIP");
            nMsgBackMod = GetHotKeyMod(strKey, "MSG_BACK");
            nMsgBackKey = GetHotKeyKey(strKey, "MSG_BACK");
        }

        /// <summary>A stored modifier or key that CheckModifiers / CheckKey refuse gives way to the default</summary>
        private int GetHotKeyMod(string strKey, string strName)
        {
            // The fallback resource is named the same way, "DEF_" + strName + "_MOD". A new hot
            // key needs REG_VAL_ and DEF_ resources for both _MOD and _KEY.
            int nMod = GetRegistryValueByInt32(strKey, "REG_VAL_" + strName + "_MOD", "DEF_" + strName + "_MOD");
            // The resource default is used as is, without passing through CheckModifiers. It must
            // parse as an integer, or Convert.ToInt32 throws FormatException.
            return CheckModifiers(nMod) ? nMod : Convert.ToInt32(resMng.GetString("DEF_" + strName + "_MOD"));
        }

        private int GetHotKeyKey(string strKey, string strName)
        {
            int nKey = GetRegistryValueByInt32(strKey, "REG_VAL_" + strName + "_KEY", "DEF_" + strName + "_KEY");
            // Same rule for the key: a stored value that CheckKey refuses is replaced by
            // DEF_<name>_KEY, which is not checked.
            return CheckKey(nKey) ? nKey : Convert.ToInt32(resMng.GetString("DEF_" + strName + "_KEY"));
        }

        private void SetRegistryHotKeyTabData()
        {
            // Modifier and key values are written as they stand. They are checked only on the next
            // load.
            string strKey = resMng.GetString("REG_KEY_HOTKEY");
            SetRegistryValueByBoolean(strKey, "REG_VAL_SET_HOT_KEY", bSetHotKey);
            SetRegistryValueByBoolean(strKey, "REG_VAL_AUTO_SRH_BACK", bAutoSrhBack);
            SetRegistryValueByInt32(strKey, "REG_VAL_PLAY_MOD", nPlayMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_PLAY_KEY", nPlayKey);
            SetRegistryValueByInt32(strKey, "REG_VAL_STOP_MOD", nStopMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_STOP_KEY", nStopKey);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_SKIP_MOD", nSrhSkipMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_SKIP_KEY", nSrhSkipKey);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_BACK_MOD", nSrhBackMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_SRH_BACK_KEY", nSrhBackKey);
            SetRegistryValueByInt32(strKey, "REG_VAL_MSG_SKIP_MOD", nMsgSkipMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_MSG_SKIP_KEY", nMsgSkipKey);
            SetRegistryValueByInt32(strKey, "REG_VAL_MSG_BACK_MOD", nMsgBackMod);
            SetRegistryValueByInt32(strKey, "REG_VAL_MSG_BACK_KEY", nMsgBackKey);
        }

        /// <summary>
        /// Tells the voice-recognition program where this program is, so that it can start it
        /// for a recognition job.
        /// </summary>
        public void SetRegistryForVoiceRecogSoftware()
        {
            // Application.ExecutablePath is the full path of the running executable. It is
            // rewritten on each call, so it follows the program if it moves.
            SetRegistryValueByString(resMng.GetString("REG_KEY_VOICE_RECOG"), "REG_VAL_APP_PATH", Application.ExecutablePath);
        }

        /// <summary>"1,2,3" to {1, 2, 3}; null or empty gives an empty array</summary>
        public static Int32[] StringToInt32Arg(string strVal)
        {
            if (strVal == null || strVal.Length == 0)
                return new Int32[0];
            // Splits only on commas. Spaces around each piece are trimmed below, so "1, 2" also
            // gives {1, 2}.
            string[] strArr = strVal.Split(',');
            Int32[] nArr = new Int32[strArr.Length];
            for (int i = 0; i < strArr.Length; i++)
                nArr[i] = Convert.ToInt32(strArr[i].Trim());
            return nArr;
        }

        private static string Int32ArgToString(Int32[] nVal)
        {
            // {1, 2, 3} becomes "1,2,3", which StringToInt32Arg turns back into the same array.
            return string.Join(",", nVal);
        }
    }
}
