/*
 * Keeps the application's persisted settings (window layout, save options, command order, playback
 * options, hotkeys) in memory as one shared object and moves them to and from the registry through
 * icdReg. Callers get the single instance from getInstance and then use the paired Get/Set
 * accessors, which only touch the in-memory fields. The SetRegistry* methods write groups of
 * settings, and the private helpers handle each value type. In those helpers a value name or
 * default is given as a resource name and looked up in resMng first. A failed read falls back to
 * the resource default, and read or write exceptions are only written to debug output.
 */
namespace IcdAp
{
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows.Forms;

    public partial class IcdApRegistryData
    {
        /// <summary>
        /// The single shared instance. It is created on the first getInstance call and kept for the
        /// life of the process.
        /// </summary>
        private static IcdApRegistryData ownInstance;
        /// <summary>
        /// Registry access object used by every read and write helper. While it is null, reads
        /// return their resource defaults and writes do nothing.
        /// </summary>
        private IcdApRegistry icdReg;
        /// <summary>
        /// Turns resource names into registry value names and default value strings. Every get and
        /// set helper calls GetString on it before touching the registry.
        /// </summary>
        private ResourceManager resMng;

        // ホットキー Modifiers
        private const int MOD_ALT = 0x0001;
        /// <summary>
        /// Bit flags combined with OR in a stored modifier value. For example, Ctrl+Shift is 0x0002
        /// | 0x0004 = 6. CheckModifiers accepts only the single and combined values it lists.
        /// </summary>
        private const int MOD_CONTROL = 0x0002;
        private const int MOD_SHIFT = 0x0004;
        private const int MOD_WIN = 0x0008;

        // ウィンドウ情報
        private int[] nMainRect;
        /// <summary>
        /// The window and layout values below are plain fields. Their Get/Set accessors read and
        /// assign them directly and never call the registry.
        /// </summary>
        private int nDevicePos;
        private int nPcPos;
        private int nCenterPos;
        private string strFolderName;
        private int nPlayerState;
        /// <summary>
        /// Array-valued settings are stored and returned by reference. A caller that changes an
        /// array it got from a getter changes the cached setting too.
        /// </summary>
        private int[] nPlayerData;
        private int[] nSimpleLocation;
        private int nSimpleFront;
        private int[] nDockPicLocation;
        private int nDockPicState;
        private int nDockPicSeparation;
        private int[] nListColumnWidth;
        private int nToolBarState;
        private int[] nViewSelection;
        private int nWindowState;
        private int[] nPCFileColumnOrder;
        private int[] nDeviceFileColumnOrder;
        private int[] nDeviceFolderColumnOrder;
        /// <summary>
        /// Kept as an int, unlike the boolean flags below, and exposed through GetShowMsg and
        /// SetShowMsg.
        /// </summary>
        private int nShowMsg;
        
        // PC保存関連
        private bool bModel;
        private bool bFolderNo;
        private bool bFolderTitle;
        private bool bMsgNo;
        private bool bUsername;
        private bool bTitle;
        private bool bRecMode;
        private bool bRecDate;
        private bool bRecTime;
        private bool bWavFormat;
        // 一覧表示関連
        private int[] nCmdOrder;
        // 再生関連
        private bool bContinue;
        private int nSrhSkip;
        private int nSrhBack;
        private bool bAtchTool;
        // メール処理関連
        private bool bSetHotKey;
        private bool bAutoSrhBack;
        // ホットキー関連
        private int nPlayMod;
        /// <summary>
        /// Each hotkey action has a Mod/Key pair. CheckModifiers decides which Mod values are
        /// accepted and CheckKey which Key values. A function key code in the Mod slot stands for a
        /// hotkey with no modifier.
        /// </summary>
        private int nPlayKey;
        private int nStopMod;
        private int nStopKey;
        private int nSrhSkipMod;
        private int nSrhSkipKey;
        private int nSrhBackMod;
        private int nSrhBackKey;
        private int nMsgSkipMod;
        private int nMsgSkipKey;
        private int nMsgBackMod;
        private int nMsgBackKey;

        /// <summary>
        /// Lazy singleton accessor. Because the constructor is private, this is the only way to get
        /// an instance, and every caller shares the same cached settings.
        /// </summary>
        public static IcdApRegistryData getInstance()
        {
            // The instance is built only on the first call, which runs the constructor and Init
            // once. Later calls return the same object.
            if (ownInstance == null)
            {
                ownInstance = new IcdApRegistryData();
            }
            return ownInstance;
        }

        /// <summary>
        /// Writes the main form settings first and then the option dialog settings. Only values
        /// assigned through the setters before this call are saved.
        /// </summary>
        public void SetRegistry()
        {
            SetRegistryMainFormData();
            SetRegistryMainOptionFormData();
        }

        /// <summary>
        /// Saves the option dialog settings one tab at a time, in the same tab order that
        /// InitMainOptionFormData uses to load them.
        /// </summary>
        public void SetRegistryMainOptionFormData()
        {
            SetRegistryPcSaveTabData();
            SetRegistryViewTabData();
            SetRegistryPlayTabData();
            SetRegistryMailTabData();
            SetRegistryHotKeyTabData();
        }

        /*
		 * ヘルプウィンドウレジストリ再設定
		 */

        public void SetRegistryMainHelpData(string strRegKey, string strRegValName, int nVal)
        {
            // strRegValName is a resource name and is resolved through resMng inside the helper.
            // The value is written as a DWORD.
            SetRegistryValueByInt32(strRegKey, strRegValName, nVal);
        }

        public int GetRegistryMainHelpData(string strRegKey, string strRegValName, string strDefVal)
        {
            // strDefVal is the resource name of the default, not the default itself. That default
            // is returned when the registry read fails or icdReg is null.
            return GetRegistryValueByInt32(strRegKey, strRegValName, strDefVal);
        }

        /*
		 * デフォルトコンストラクタ
		 */

        private IcdApRegistryData()
        {
            // All fields get their values from Init here, so a freshly obtained instance already
            // holds the loaded settings.
            Init();
        }

        /// <summary>
        /// Loads the option dialog tabs in the same order that SetRegistryMainOptionFormData saves
        /// them.
        /// </summary>
        private void InitMainOptionFormData()
        {
            InitPcSaveTabData();
            InitViewTabData();
            InitPlayTabData();
            InitMailTabData();
            InitHotKeyTabData();
        }

        /// <summary>
        /// レジストリ取得
        /// </summary>
        /// <param name="strRegKey"></param>
        /// <param name="strRegValName"></param>
        /// <param name="strDefVal"></param>
        /// <returns></returns>
        private bool GetRegistryValueByBoolean(string strRegKey, string strRegValName, string strDefVal)
        {
            // Any nonzero DWORD reads as true. For example, a stored 2 reads as true and is
            // rewritten as 1 the next time it is saved through SetRegistryValueByBoolean.
            return GetRegistryValueByInt32(strRegKey, strRegValName, strDefVal) != 0;
        }

        private Int32 GetRegistryValueByInt32(string strRegKey, string strRegValName, string strDefVal)
        {
            // The default comes from the resource string and is parsed before the try block. An
            // exception from this parse reaches the caller instead of being caught below.
            Int32 nRetVal = System.Convert.ToInt32(resMng.GetString(strDefVal));

            try
            {
                if (icdReg != null)
                {
                    Int32 nVal = 0;
                    // The registry key string is passed as given, while the value name is resolved
                    // as a resource name. A return code of 0 is treated as a successful read.
                    if (icdReg.GetValueDataDword(strRegKey, resMng.GetString(strRegValName), ref nVal) == 0)
                    {
                        // The stored value replaces the default only on a zero return code. Any
                        // other code keeps the resource default.
                        nRetVal = nVal;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the registry read are only written to debug output, and the
                // resource default is still returned.
                Debug.WriteLine(e.ToString());
            }

            return nRetVal;
        }

        private Int32[] GetRegistryValueByInt32Arg(string strRegKey, string strRegValName, string strDefVal)
        {
            // Reads the array as a string and parses it with StringToInt32Arg. The default is
            // therefore the resource string form of the whole array.
            return StringToInt32Arg(GetRegistryValueByString(strRegKey, strRegValName, strDefVal));
        }

        private string GetRegistryValueByString(string strRegKey, string strRegValName, string strDefVal)
        {
            string strRetVal;
            string strVal = null;

            // The default string is looked up before any registry access, so it is the result
            // whenever icdReg is null, the read returns a nonzero code, or an exception is caught.
            strRetVal = resMng.GetString(strDefVal);

            try
            {
                if (icdReg != null)
                {
                    // Only a zero return code replaces the default with the string that was read
                    // into strVal.
                    if (icdReg.GetValueDataSz(strRegKey, resMng.GetString(strRegValName), ref strVal) == 0)
                    {
                        strRetVal = strVal;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }

            return strRetVal;
        }

        /// <summary>
        /// レジストリ設定
        /// </summary>
        /// <param name="strRegKey"></param>
        /// <param name="strRegValName"></param>
        /// <param name="bVal"></param>
        private void SetRegistryValueByBoolean(string strRegKey, string strRegValName, bool bVal)
        {
            // True is stored as 1 and false as 0, which GetRegistryValueByBoolean reads back as a
            // nonzero / zero test.
            SetRegistryValueByInt32(strRegKey, strRegValName, bVal ? 1 : 0);
        }

        private void SetRegistryValueByInt32(string strRegKey, string strRegValName, Int32 nVal)
        {
            try
            {
                if (icdReg != null)
                {
                    // The status returned by the write is kept in a local and not looked at. A
                    // failed write leaves the in-memory field unchanged and reports nothing to the
                    // caller.
                    Int32 stat = icdReg.SetValueDataDword(strRegKey, resMng.GetString(strRegValName), nVal);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        private void SetRegistryValueByInt32Arg(string strRegKey, string strRegValName, Int32[] nVal)
        {
            // Arrays are stored as a single string value, using the same format that
            // StringToInt32Arg parses on the way back.
            string strVal = Int32ArgToString(nVal);
            SetRegistryValueByString(strRegKey, strRegValName, strVal);
        }

        private void SetRegistryValueByString(string strRegKey, string strRegValName, string strVal)
        {
            try
            {
                if (icdReg != null)
                {
                    Int32 stat = icdReg.SetValueDataSz(strRegKey, resMng.GetString(strRegValName), strVal);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Checks the command order stored in the registry, not the in-memory field. It returns
        /// true for an empty list or for a list whose entries all lie in 0..11.
        /// </summary>
        private bool IsCheckViewData()
        {
            int i;
            Int32[] nCmdOrder;
            string strValue = null;

            // Both the key and the value name are resolved from resources here. The return code is
            // not checked, so strValue stays null if nothing was read.
            icdReg.GetValueDataSz(resMng.GetString("REG_KEY_VIEW"), resMng.GetString("REG_VAL_CMD_ORDER"), ref strValue);

            nCmdOrder = StringToInt32Arg(strValue);
            // An empty parsed array skips the loop and counts as valid.
            if (0 < nCmdOrder.Length)
            {
                for (i = 0; i < nCmdOrder.Length; i++)
                {
                    // Each entry must be an index from 0 to 11. For example, {0, 5, 11} passes,
                    // while {0, 12} fails at 12 and {-1} fails at once.
                    if ((12 - 1) < nCmdOrder[i] || nCmdOrder[i] < 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces the in-memory command order with the one parsed from the DEF_CMD_ORDER
        /// resource. The registry is not touched.
        /// </summary>
        private void SetDefaultViewData()
        {
            Int32[] nCmdOrder = StringToInt32Arg(resMng.GetString("DEF_CMD_ORDER"));
            // this. is needed because the local nCmdOrder shadows the field of the same name.
            this.nCmdOrder = nCmdOrder;
        }

        /// <summary>
        /// Modifiers チェック
        /// </summary>
        /// <param name="nMod">ホットキー Modifiers (ファンクションキーチェック含む)</param>
        /// <returns></returns>
        private bool CheckModifiers(int nMod)
        {
            bool bRet = false;

            // Accepted values are F1 through F12 (a function key with no modifier), Ctrl, Win or
            // Alt alone, and Ctrl+Shift (6), Alt+Shift (5) or Ctrl+Alt (3). Any other value
            // returns false, for example Shift alone (4), Ctrl+Alt+Shift (7), any Win combination,
            // or 0.
            switch (nMod)
            {
                // Modifiersなし
                case (int)Keys.F1:
                case (int)Keys.F2:
                case (int)Keys.F3:
                case (int)Keys.F4:
                case (int)Keys.F5:
                case (int)Keys.F6:
                case (int)Keys.F7:
                case (int)Keys.F8:
                case (int)Keys.F9:
                case (int)Keys.F10:
                case (int)Keys.F11:
                case (int)Keys.F12:
                    // Function key codes (Keys.F1 is 112 up to Keys.F12 at 123) lie above every
                    // modifier combination, which is at most 15. They cannot collide with a
                    // modifier value.
                    bRet = true;
                    break;

                // Modifiers 単体
                case MOD_CONTROL:
                case MOD_WIN:
                case MOD_ALT:

                // Modifiers 複合
                case (MOD_CONTROL | MOD_SHIFT):
                case (MOD_ALT | MOD_SHIFT):
                case (MOD_CONTROL | MOD_ALT):
                    // The single and combined modifier cases above fall through to this shared
                    // result.
                    bRet = true;
                    break;
                default:
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Key チェック
        /// </summary>
        /// <param name="nKey">ホットキー Key (ファンクションキーチェック含む)</param>
        /// <returns></returns>
        private bool CheckKey(int nKey)
        {
            // Accepts F1 to F12, Space, the arrow keys, Home, End, the letters A to Z and
            // Keys.None. Digits, other punctuation and any value carrying modifier bits return
            // false.
            bool bRet = false;

            switch (nKey)
            {
                // Modifiersなし
                case (int)Keys.F1:
                case (int)Keys.F2:
                case (int)Keys.F3:
                case (int)Keys.F4:
                case (int)Keys.F5:
                case (int)Keys.F6:
                case (int)Keys.F7:
                case (int)Keys.F8:
                case (int)Keys.F9:
                case (int)Keys.F10:
                case (int)Keys.F11:
                case (int)Keys.F12:
                case (int)Keys.Space:

                // 方向キー
                case (int)Keys.Up:
                case (int)Keys.Down:
                case (int)Keys.Right:
                case (int)Keys.Left:
                case (int)Keys.Home:
                case (int)Keys.End:

                // アルファベットキー
                case (int)Keys.A:
                case (int)Keys.B:
                case (int)Keys.C:
                case (int)Keys.D:
                case (int)Keys.E:
                case (int)Keys.F:
                case (int)Keys.G:
                case (int)Keys.H:
                case (int)Keys.I:
                case (int)Keys.J:
                case (int)Keys.K:
                case (int)Keys.L:
                case (int)Keys.M:
                case (int)Keys.N:
                case (int)Keys.O:
                case (int)Keys.P:
                case (int)Keys.Q:
                case (int)Keys.R:
                case (int)Keys.S:
                case (int)Keys.T:
                case (int)Keys.U:
                case (int)Keys.V:
                case (int)Keys.W:
                case (int)Keys.X:
                case (int)Keys.Y:
                case (int)Keys.Z:

                // 0キー
                case (int)Keys.None:
                    // Keys.None, whose value is 0, is accepted here, so a key slot of 0 passes
                    // this check.
                    bRet = true;
                    break;
                default:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nMainRect</returns>
        public Int32[] GetMainRectangle()
        {
            // Returns the stored array itself, which may be null if it was never loaded or set.
            return nMainRect;
        }

        public void SetMainRectangle(Int32[] nVal)
        {
            // Stores the caller's array reference without copying it. Later changes the caller
            // makes to that array show up in this setting.
            this.nMainRect = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nDevicePos</returns>
        public Int32 GetDevicePosition()
        {
            return nDevicePos;
        }

        public void SetDevicePosition(int nVal)
        {
            this.nDevicePos = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nPcPos</returns>
        public Int32 GetPcPosition()
        {
            return nPcPos;
        }

        public void SetPcPosition(int nVal)
        {
            this.nPcPos = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nCenterPos</returns>
        public Int32 GetCenterPosition()
        {
            return nCenterPos;
        }

        public void SetCenterPosition(int nVal)
        {
            this.nCenterPos = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>strFolderName</returns>
        public string GetFolderName()
        {
            return strFolderName;
        }

        public void SetFolderName(string strVal)
        {
            this.strFolderName = strVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nPlayerState</returns>
        public Int32 GetPlayerState()
        {
            return nPlayerState;
        }

        public void SetPlayerState(int nVal)
        {
            this.nPlayerState = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nPlayerData</returns>
        public Int32[] GetPlayerData()
        {
            // Like the other array getters, this hands out the cached array, so it must not be
            // changed unless the setting itself is meant to change.
            return nPlayerData;
        }

        public void SetPlayerData(Int32[] nVal)
        {
            this.nPlayerData = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSimpleLocation</returns>
        public Int32[] GetSimplePlayerLocation()
        {
            return nSimpleLocation;
        }

        public void SetSimplePlayerLocation(Int32[] nVal)
        {
            this.nSimpleLocation = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSimpleFront</returns>
        public Int32 GetSimplePlayerFront()
        {
            return nSimpleFront;
        }

        public void SetSimplePlayerFront(int nVal)
        {
            this.nSimpleFront = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nDockPicLocation</returns>
        public Int32[] GetDockingPictureLocation()
        {
            return nDockPicLocation;
        }

        public void SetDockingPictureLocation(Int32[] nVal)
        {
            this.nDockPicLocation = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nDockPicState</returns>
        public Int32 GetDockingPictureState()
        {
            return nDockPicState;
        }

        public void SetDockingPictureState(int nVal)
        {
            this.nDockPicState = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nDockPicSeparation</returns>
        public Int32 GetDockingPictureSeparation()
        {
            return nDockPicSeparation;
        }

        public void SetDockingPictureSeparation(int nVal)
        {
            this.nDockPicSeparation = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nListColumnWidth</returns>
        public Int32[] GetListColumnsWidth()
        {
            return nListColumnWidth;
        }

        public void SetListColumnsWidth(Int32[] nVal)
        {
            this.nListColumnWidth = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nToolBarState</returns>
        public Int32 GetToolBarState()
        {
            return nToolBarState;
        }

        public void SetToolBarState(int nVal)
        {
            this.nToolBarState = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nViewSelection</returns>
        public Int32[] GetViewSelection()
        {
            return nViewSelection;
        }

        public void SetViewSelection(Int32[] nVal)
        {
            this.nViewSelection = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nWindowState</returns>
        public Int32 GetWindowState()
        {
            return nWindowState;
        }

        public void SetWindowState(Int32 nVal)
        {
            this.nWindowState = nVal;
        }

        /// <summary>
        /// The three column order arrays are set and read independently. Nothing here checks their
        /// length or contents.
        /// </summary>
        public void SetPCFileColumnOrder(Int32[] nVal)
        {
            this.nPCFileColumnOrder = nVal;
        }

        public Int32[] GetPCFileColumnOrder()
        {
            return nPCFileColumnOrder;
        }

        public void SetDeviceFileColumnOrder(Int32[] nVal)
        {
            this.nDeviceFileColumnOrder = nVal;
        }

        public Int32[] GetDeviceFileColumnOrder()
        {
            return nDeviceFileColumnOrder;
        }

        public void SetDeviceFolderColumnOrder(Int32[] nVal)
        {
            this.nDeviceFolderColumnOrder = nVal;
        }

        public Int32[] GetDeviceFolderColumnOrder()
        {
            return nDeviceFolderColumnOrder;
        }

        public int GetShowMsg()
        {
            return nShowMsg;
        }

        public void SetShowMsg(int nVal)
        {
            // Only the in-memory value changes. It is saved only when one of the SetRegistry
            // methods writes it.
            nShowMsg = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bModel</returns>
        public bool GetModel()
        {
            return bModel;
        }

        public void SetModel(bool bVal)
        {
            this.bModel = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bFolderNo</returns>
        public bool GetFolderNo()
        {
            return bFolderNo;
        }

        public void SetFolderNo(bool bVal)
        {
            this.bFolderNo = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bFolderTitle</returns>
        public bool GetFolderTitle()
        {
            return bFolderTitle;
        }

        public void SetFolderTitle(bool bVal)
        {
            this.bFolderTitle = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bMsgNo</returns>
        public bool GetMsgNo()
        {
            return bMsgNo;
        }

        public void SetMsgNo(bool bVal)
        {
            this.bMsgNo = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bUsername</returns>
        public bool GetUsername()
        {
            return bUsername;
        }

        public void SetUsername(bool bVal)
        {
            this.bUsername = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bTitle</returns>
        public bool GetTitle()
        {
            return bTitle;
        }

        public void SetTitle(bool bVal)
        {
            this.bTitle = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bRecMode</returns>
        public bool GetRecMode()
        {
            return bRecMode;
        }

        public void SetRecMode(bool bVal)
        {
            this.bRecMode = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bRecDate</returns>
        public bool GetRecDate()
        {
            return bRecDate;
        }

        public void SetRecDate(bool bVal)
        {
            this.bRecDate = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bRecTime</returns>
        public bool GetRecTime()
        {
            return bRecTime;
        }

        public void SetRecTime(bool bVal)
        {
            this.bRecTime = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bWavFormat</returns>
        public bool GetWavFormat()
        {
            return bWavFormat;
        }

        public void SetWavFormat(bool bVal)
        {
            this.bWavFormat = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nCmdOrder</returns>
        public Int32[] GetCmdOrder()
        {
            // This returns the in-memory order, which may differ from the registry copy that
            // IsCheckViewData checks.
            return nCmdOrder;
        }

        /// <summary>
        /// No range check is made here. Entries outside 0..11 are kept as given, and they would
        /// make IsCheckViewData return false once they have been saved.
        /// </summary>
        public void SetCmdOrder(Int32[] nVal)
        {
            this.nCmdOrder = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bContinue</returns>
        public bool GetContinue()
        {
            return bContinue;
        }

        public void SetContinue(bool bVal)
        {
            this.bContinue = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhSkip</returns>
        public Int32 GetSrhSkip()
        {
            return nSrhSkip;
        }

        public void SetSrhSkip(int nVal)
        {
            this.nSrhSkip = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhBack</returns>
        public Int32 GetSrhBack()
        {
            return nSrhBack;
        }

        public void SetSrhBack(int nVal)
        {
            this.nSrhBack = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bAtchTool</returns>
        public bool GetAtchTool()
        {
            return bAtchTool;
        }

        public void SetAtchTool(bool bVal)
        {
            this.bAtchTool = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bSetHotKey</returns>
        public bool GetSetHotKey()
        {
            return bSetHotKey;
        }

        public void SetSetHotKey(bool bVal)
        {
            this.bSetHotKey = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>bAutoSrhBack</returns>
        public bool GetAutoSrhBack()
        {
            return bAutoSrhBack;
        }

        public void SetAutoSrhBack(bool bVal)
        {
            this.bAutoSrhBack = bVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nPlayMod</returns>
        public Int32 GetPlayMod()
        {
            // Hotkey values are returned as stored. Callers should use CheckModifiers and CheckKey
            // to decide whether a Mod/Key pair is usable.
            return nPlayMod;
        }

        public void SetPlayMod(int nVal)
        {
            this.nPlayMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nPlayKey</returns>
        public Int32 GetPlayKey()
        {
            return nPlayKey;
        }

        /// <summary>
        /// The key value is stored unchecked. Both Keys.None (0) and the letter and function key
        /// codes are accepted later by CheckKey.
        /// </summary>
        public void SetPlayKey(int nVal)
        {
            this.nPlayKey = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nStopMod</returns>
        public Int32 GetStopMod()
        {
            return nStopMod;
        }

        public void SetStopMod(int nVal)
        {
            this.nStopMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nStopKey</returns>
        public Int32 GetStopKey()
        {
            return nStopKey;
        }

        public void SetStopKey(int nVal)
        {
            this.nStopKey = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhSkipMod</returns>
        public Int32 GetSrhSkipMod()
        {
            return nSrhSkipMod;
        }

        public void SetSrhSkipMod(int nVal)
        {
            this.nSrhSkipMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhSkipKey</returns>
        public Int32 GetSrhSkipKey()
        {
            return nSrhSkipKey;
        }

        public void SetSrhSkipKey(int nVal)
        {
            this.nSrhSkipKey = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhBackMod</returns>
        public Int32 GetSrhBackMod()
        {
            return nSrhBackMod;
        }

        public void SetSrhBackMod(int nVal)
        {
            this.nSrhBackMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nSrhBackKey</returns>
        public Int32 GetSrhBackKey()
        {
            return nSrhBackKey;
        }

        public void SetSrhBackKey(int nVal)
        {
            this.nSrhBackKey = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nMsgSkipMod</returns>
        public Int32 GetMsgSkipMod()
        {
            return nMsgSkipMod;
        }

        public void SetMsgSkipMod(int nVal)
        {
            this.nMsgSkipMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nMsgSkipKey</returns>
        public Int32 GetMsgSkipKey()
        {
            return nMsgSkipKey;
        }

        public void SetMsgSkipKey(int nVal)
        {
            this.nMsgSkipKey = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nMsgBackMod</returns>
        public Int32 GetMsgBackMod()
        {
            return nMsgBackMod;
        }

        public void SetMsgBackMod(int nVal)
        {
            this.nMsgBackMod = nVal;
        }

        /// <summary>
        /// 取得関数
        /// </summary>
        /// <returns>nMsgBackKey</returns>
        public Int32 GetMsgBackKey()
        {
            return nMsgBackKey;
        }

        public void SetMsgBackKey(int nVal)
        {
            // This is the last hotkey setter. Like the others, it only updates memory until
            // SetRegistryHotKeyTabData runs.
            this.nMsgBackKey = nVal;
        }

        #region デストラクタ
        /// <summary>
        /// デストラクタ処理（コンストラクタで作成したリソースを解放する）
        /// </summary>
        ~IcdApRegistryData()
        {
            // リソースの解放
            System.GC.SuppressFinalize(this);
        }
        #endregion

    }
}
