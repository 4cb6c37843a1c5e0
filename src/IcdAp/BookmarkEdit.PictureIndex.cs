using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
namespace IcdAp{
    // ブックマーク情報の読込・保存
    // A recording's bookmarks are kept in its picture folder (m_strVoiscapePath): the pictures and
    // the picture index m_strPinPath, one CPictureEntry per picture (pid, reservePlay, offset into
    // the sound data, file name). pid 0 is the title picture, the bookmarks follow from 1. A list
    // of entries is the CArray PictureEntryList (count at 8, capacity at 12, the entries at 16).
    public partial class BookmarkEdit{
        /// <summary>
        /// An entry is 40 bytes: pid at 0, reservePlay at 1, offset at 4, and the 32-byte name at
        /// 8, which ends at 8 + 32 = 40.
        /// </summary>
        private const int PICTURE_ENTRY_SIZE = 40;
        private const int PICTURE_NAME_POS = 8;
        private const int PICTURE_NAME_SIZE = 32;
        /// <summary>
        /// A list is 24 bytes: count at 8, capacity at 12, and the entry pointer at 16 as its last
        /// field.
        /// </summary>
        private const int PICTURE_LIST_SIZE = 24;
        private const int PICTURE_LIST_COUNT = 8;
        private const int PICTURE_LIST_DATA = 16;
        //短いファイル名の領域
        private static IntPtr m_pShortFileName = Marshal.AllocHGlobal(PICTURE_NAME_SIZE);

        //機器のブックマーク情報を取得
        unsafe private ICDBM_ERR CreateDeviceBMInfo() {
            string[] arrMsg = m_iadMgr.GetMessageFiles((short)m_nSelectedFolderNo);
            // An index outside the folder's message list is reported as a missing file before any
            // path is set.
            if (m_nSelectedMsgNo < 0 || m_nSelectedMsgNo >= arrMsg.Length) {
                return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
            }
            m_strDvfPath = arrMsg[m_nSelectedMsgNo];
            m_strVoiscapePath = m_iadMgr.GetBookmarkFolder((short)m_nSelectedFolderNo, (short)m_nSelectedMsgNo);
            return CreateBMInfo();
        }
        //PCファイルのブックマーク情報を取得
        unsafe private ICDBM_ERR CreatePCBMInfo() {
            // The handle of a PC file holds its full path (ANSI); a voiscape is the folder that
            // holds the sound file.
            string strPath = new string((sbyte*)m_iaf);
            // The first file that is neither the picture index nor accepted by CheckFileType is
            // taken as the sound. Directory.GetFiles gives no fixed order.
            if (Directory.Exists(strPath)) {
                m_strPCVoiscapePath = strPath;
                string[] arrFile = Directory.GetFiles(strPath, "*.*");
                m_strDvfPath = null;
                foreach (string strFile in arrFile) {
                    if (!Path.GetFileName(strFile).Equals(Module1.VOISCAPE_PICTURE_INDEX) && !CheckFileType(strFile)) {
                        m_strDvfPath = strFile;
                        break;
                    }
                }
                if (m_strDvfPath == null) {
                    return ICDBM_ERR.ICDBM_NO_VOISCAPE;
                }
                m_strVoiscapePath = strPath;
            } else if (File.Exists(strPath)) {
                // A single sound file keeps its pictures beside it, in its name with '.' in front.
                m_strDvfPath = strPath;
                // For example, C:\rec\a.wav keeps its pictures in C:\rec\.a.wav.
                m_strVoiscapePath = Path.Combine(Path.GetDirectoryName(strPath), "." + Path.GetFileName(strPath));
            } else {
                return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
            }
            return CreateBMInfo();
        }
        //ピクチャインデックスからブックマーク情報を作成
        unsafe private ICDBM_ERR CreateBMInfo() {
            m_strPinPath = Path.Combine(m_strVoiscapePath, Module1.VOISCAPE_PICTURE_INDEX);
            // The title and bookmarks are reset first, so a missing index means no title picture
            // and no bookmarks, and is not an error.
            m_stTitle = CreateBMFileInfo(false, 0, string.Empty, 0);
            m_nBMCount = 0;
            m_stArrBM = new stBookmarkFileInfo[0];
            if (!File.Exists(m_strPinPath)) {
                return ICDBM_ERR.ICDBM_OK;
            }
            // The list is freed in the finally block on every path, including the early returns.
            CPictureEntry* cPicEntry = CreatePictureEntryList();
            try {
                if (PictureIndex(m_strPinPath, cPicEntry, false) != 0) {
                    return ICDBM_ERR.ICDBM_WRONG_FORMAT;
                }
                int nCount = *(int*)((byte*)cPicEntry + PICTURE_LIST_COUNT);
                byte* pEntries = *(byte**)((byte*)cPicEntry + PICTURE_LIST_DATA);
                System.Collections.ArrayList arrBM = new System.Collections.ArrayList();
                for (int n = 0; n < nCount; n++) {
                    CPictureEntry* cEnt = (CPictureEntry*)(pEntries + n * PICTURE_ENTRY_SIZE);
                    // reservePlay 0 means the picture file exists. Otherwise the path stays empty.
                    bool bExist = (cEnt->reservePlay == 0);
                    // The name is NUL-terminated within its 32 bytes and read in the ANSI code
                    // page.
                    string strFilePath = bExist ? Path.Combine(m_strVoiscapePath, new string((sbyte*)cEnt + PICTURE_NAME_POS)) : string.Empty;
                    // pid 0 is the title. It is not counted among the bookmarks.
                    if (cEnt->pid == 0) {
                        m_stTitle = CreateBMFileInfo(bExist, 0, strFilePath, 0);
                        SetTitlePath(strFilePath);
                        continue;
                    }
                    int nMSec = ConvOffsetToMSec(cEnt->offset);
                    // If the sound format can't be read, the whole index is rejected. A title read
                    // before this point stays set, but no bookmarks are kept.
                    if (nMSec < 0) {
                        return ICDBM_ERR.ICDBM_WRONG_FORMAT;
                    }
                    arrBM.Add(CreateBMFileInfo(bExist, nMSec, strFilePath, 0));
                }
                // Bookmarks keep the order they have in the index.
                m_stArrBM = (stBookmarkFileInfo[])arrBM.ToArray(typeof(stBookmarkFileInfo));
                m_nBMCount = m_stArrBM.Length;
            } finally {
                DeletePictureEntryList(cPicEntry);
            }
            return ICDBM_ERR.ICDBM_OK;
        }
        //サウンドデータのオフセットから録音時間(ms)に変換する(ConvMSecToOffsetの逆)
        private int ConvOffsetToMSec(int nOffset) {
            int nRate = 0;
            int nAlign = 0;
            int nSize = 0;
            if (!ConvertTool.GetWaveFormat(m_strDvfPath, ref nRate, ref nAlign, ref nSize)) {
                return -1;
            }
            // Rounded up, since the offset was cut down to whole sample frames.
            return (int)(((long)(nOffset / nAlign) * 1000 + nRate - 1) / nRate);
        }
        //録音時間管理情報を作成
        private ICDBM_ERR CreateSoundInfo() {
            // The edited and undo copies each sit alone in a folder of their own, so dividing
            // works on that folder.
            string strExt = Path.GetExtension(m_strDvfPath);
            if (!CreateTempFilePath("EDIT" + strExt, ref m_strEditDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            if (!CreateTempFilePath("UNDO" + strExt, ref m_strUndoDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            // A sound that does not sit in its picture folder is edited in the copy from the start,
            // since dividing works on the folder of the sound.
            if ((String.Compare(Path.GetDirectoryName(m_strDvfPath), m_strVoiscapePath, true) != 0) &&
                !CopyFileA(m_strDvfPath, m_strEditDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            return UpdateRecTime();
        }
        //録音時間管理情報の更新
        private ICDBM_ERR UpdateSoundInfo(string strNewDvfDir) {
            try {
                // The first file in the new folder with the sound's extension becomes the edited
                // sound.
                string[] arrFile = Directory.GetFiles(strNewDvfDir, "*" + Path.GetExtension(m_strDvfPath));
                if (arrFile.Length == 0) {
                    return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
                }
                // The bookmarks were kept by DeleteBookmark just before, so Undo (op 4) restores
                // them with the sound.
                BackupSoundInfo();
                // File.Move fails if a file already sits at m_strEditDvfPath. That ends in
                // ICDBM_NG.
                File.Move(arrFile[0], m_strEditDvfPath);
                // This tells UpdateBMInfo to copy the edited sound back.
                m_bEditDvfChanged = true;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_NG;
            }
            return UpdateRecTime();
        }
        //録音時刻情報の取得
        //@param[in]     strDvfPath     Dvfパス
        //@param[out]    nDuration      録音時間(ms)
        private ICDBM_ERR GetRecTime(string strDvfPath, ref int nDuration, ref int nHour, ref int nMin, ref int nSec, ref int nMSec) {
            // The length comes from the same sound data as the bookmark offsets (ConvMSecToOffset);
            // a recorder codec can't be timed here.
            int nRate = 0;
            int nAlign = 0;
            int nSize = 0;
            if (!ConvertTool.GetWaveFormat(strDvfPath, ref nRate, ref nAlign, ref nSize)) {
                return ICDBM_ERR.ICDBM_WRONG_FORMAT;
            }
            // The length is truncated, where ConvOffsetToMSec rounds up. For example, nSize
            // 176400, align 4 and rate 44100 give 44100 frames, which is 1000 ms.
            int nLength = (int)((long)(nSize / nAlign) * 1000 / nRate);
            nDuration = nLength;
            // For example, 3723456 ms splits into 1 h, 2 min, 3 s and 456 ms.
            nHour = nLength / 3600000;
            nMin = (nLength % 3600000) / 60000;
            nSec = (nLength % 60000) / 1000;
            nMSec = nLength % 1000;
            return ICDBM_ERR.ICDBM_OK;
        }

        unsafe public IcdApVoicePlayer* GetPlayerObject() {
            return m_icdvp;
        }
        //ブックマーク数を取得する
        public int GetBookmarkCount(ref int nCount) {
            // This always succeeds. The count is the one set when the bookmarks were read or last
            // changed.
            nCount = m_nBMCount;
            return 0;
        }
        //ブックマークの表示状態を取得する
        //  先頭(オフセット0)のブックマークはLEAD
        public int GetBMStatus(int nIdx, ref BM_STATUS eStatus) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            // Only a bookmark at 0 ms is the lead.
            bool bLead = (m_stArrBM[nIdx].m_nOffset == 0);
            if (m_stArrBM[nIdx].m_bExist) {
                eStatus = bLead ? BM_STATUS.PICTURE_LEAD : BM_STATUS.PICTURE;
            } else {
                eStatus = bLead ? BM_STATUS.NOPICTURE_LEAD : BM_STATUS.NOPICTURE;
            }
            return 0;
        }
        private int GetBMPicExist(int nIdx, ref bool bExist) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            bExist = m_stArrBM[nIdx].m_bExist;
            return 0;
        }
        private int GetBMOffset(int nIdx, ref int nOffset) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            nOffset = m_stArrBM[nIdx].m_nOffset;
            return 0;
        }
        private int GetBMFilePath(int nIdx, ref string strFilePath) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            strFilePath = m_stArrBM[nIdx].m_strFilePath;
            return 0;
        }

        //編集結果を保存する
        //@retval  エラーコード
        unsafe public ICDBM_ERR UpdateBMInfo() {
            ICDBM_ERR ret = CheckFileAttributes(m_strDvfPath);
            if (ret != ICDBM_ERR.ICDBM_OK) {
                return ret;
            }
            // A bookmark past the end of the recording is refused before anything is written.
            for (int i = 0; i < m_nBMCount; i++) {
                // Entries with op 3 are skipped here and are not written below. The offset is
                // compared in ms with m_nRecTime.
                if ((m_stArrBM[i].m_nEditOp != 3) && (m_stArrBM[i].m_nOffset > m_nRecTime)) {
                    return ICDBM_ERR.ICDBM_NG;
                }
            }
            CPictureEntry* cPicEntry = CreatePictureEntryList();
            try {
                //音声の書き戻し(この編集で音声を変えたときだけ：一時フォルダの編集用コピーは他の編集と共用)
                if (m_bEditDvfChanged && File.Exists(m_strEditDvfPath)) {
                    if (!CopyFileA(m_strEditDvfPath, m_strDvfPath)) {
                        return ICDBM_ERR.ICDBM_NG;
                    }
                }
                //画像の書き込み
                if ((m_iadMgr == null) && !Directory.Exists(m_strVoiscapePath)) {
                    Directory.CreateDirectory(m_strVoiscapePath);
                }
                // The title gets pid 0, and only when it has a picture.
                if (m_stTitle.m_bExist && (m_stTitle.m_strFilePath.Length != 0)) {
                    CreatePictureEntry(cPicEntry, m_stTitle, 0);
                }
                // pids are renumbered from 1 in list order, skipping op 3 entries. bPid is a byte,
                // so a 256th kept bookmark would wrap to 0, the title's pid.
                byte bPid = 1;
                for (int n = 0; n < m_nBMCount; n++) {
                    if (m_stArrBM[n].m_nEditOp == 3) {
                        continue;
                    }
                    // Pictures are put in place before the index that names them is written.
                    if (m_stArrBM[n].m_bExist && !WritePictureFile(m_stArrBM[n].m_strFilePath)) {
                        return ICDBM_ERR.ICDBM_NG;
                    }
                    // The index holds the offset into the sound data.
                    stBookmarkFileInfo stEntry = CreateBMFileInfo(m_stArrBM[n].m_bExist, ConvMSecToOffset(m_stArrBM[n].m_nOffset),
                        m_stArrBM[n].m_strFilePath, m_stArrBM[n].m_nEditOp);
                    if (stEntry.m_nOffset < 0) {
                        return ICDBM_ERR.ICDBM_WRONG_FORMAT;
                    }
                    CreatePictureEntry(cPicEntry, stEntry, bPid++);
                }
                //ピクチャインデックスの書き込み
                string strPinPath = (m_iadMgr != null) ? GetTempFilePath(Module1.VOISCAPE_PICTURE_INDEX) : m_strPinPath;
                if (PictureIndex(strPinPath, cPicEntry, true) != 0) {
                    return ICDBM_ERR.ICDBM_NG;
                }
                if ((m_iadMgr != null) && !WritePictureFile(strPinPath)) {
                    return ICDBM_ERR.ICDBM_NG;
                }
                //削除された画像の削除
                if (!DeleteBookmarkPictureFiles()) {
                    return ICDBM_ERR.ICDBM_NG;
                }
                m_ChgTitlePic = (m_stTitle.m_nEditOp != 0);
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_NG;
            } finally {
                DeletePictureEntryList(cPicEntry);
            }
            return ICDBM_ERR.ICDBM_OK;
        }
        //画像ファイルをピクチャフォルダへ書き込む(既にある場合は何もしない)
        unsafe private bool WritePictureFile(string strFilePath) {
            // A picture already in the picture folder is left as it is. The compare ignores case.
            if (String.Compare(Path.GetDirectoryName(strFilePath), m_strVoiscapePath, true) == 0) {
                return true;
            }
            if (m_iadMgr == null) {
                return CopyFileA(strFilePath, Path.Combine(m_strVoiscapePath, Path.GetFileName(strFilePath)));
            }
            // The ANSI copy of the path is freed once the manager returns.
            IntPtr filePath = Marshal.StringToHGlobalAnsi(strFilePath);
            int nRet = m_iadMgr.WriteBookmarkFile((short)m_nSelectedFolderNo, (short)m_nSelectedMsgNo, (sbyte*)(void*)filePath);
            Marshal.FreeHGlobal(filePath);
            return (nRet == 0);
        }
        //ピクチャインデックスの読込(bWrite:書き込み)
        //  The index format object holds the ANSI path of the index file at 0.
        unsafe private static int PictureIndex(string strPinPath, CPictureEntry* cPicEntry, bool bWrite) {
            // The address of the local pointer is passed as the format object, since its first
            // field is the path. The string is freed after the call.
            IntPtr pinPath = Marshal.StringToHGlobalAnsi(strPinPath);
            int nRet;
            if (bWrite) {
                nRet = Module1.PictureIndexWriteAll((CPictureIndexFormat*)&pinPath, (PictureEntryList*)cPicEntry);
            } else {
                nRet = Module1.PictureIndexReadAll((CPictureIndexFormat*)&pinPath, (PictureEntryList*)cPicEntry);
            }
            Marshal.FreeHGlobal(pinPath);
            return nRet;
        }

        //Voiscape一時フォルダの削除
        private void DeleteArrayTempFiles() {
            if (m_strArrTempFilePath == null) {
                return;
            }
            // Each folder is deleted on its own. A failure is logged and the rest are still tried.
            foreach (string strTempPath in m_strArrTempFilePath) {
                try {
                    if (Directory.Exists(strTempPath)) {
                        Directory.Delete(strTempPath, true);
                    }
                } catch (Exception ex) {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }
        //画像ファイルの形式のチェック(JPEGとして読めること)
        private bool CheckFileFormat(string strFilePath) {
            bool bRet = false;
            try {
                // Image.FromFile locks the file until the image is disposed. The using block
                // releases it before returning.
                using (Image img = Image.FromFile(strFilePath)) {
                    bRet = img.RawFormat.Equals(ImageFormat.Jpeg);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }
        //保存先の空き容量のチェック
        //@param[out]  pulLackSize  不足サイズ
        unsafe private bool CheckDiskFreeSpace(string strFilePath, ulong* pulLackSize) {
            try {
                ulong ulNeed = (ulong)new FileInfo(strFilePath).Length;
                string strDir = Path.GetDirectoryName(m_strDvfPath);
                // Free space is measured on the drive of the sound's folder. For example, need
                // 5000 and free 3000 give a lack of 2000. On any exception the result is false and
                // the lack is left unset.
                ulong ulFree = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(strDir))).AvailableFreeSpace;
                if (ulFree < ulNeed) {
                    if (pulLackSize != null) {
                        *pulLackSize = ulNeed - ulFree;
                    }
                    return false;
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //フォルダ作成
        private bool CreateTempFolder(string strFolderPath) {
            try {
                if (!Directory.Exists(strFolderPath)) {
                    Directory.CreateDirectory(strFolderPath);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        // PictureEntry: pid at +0, reservePlay at +1, offset at +4, the file name at +8.
        unsafe private static void* new_(int nSize) {
            // Memory from new_ belongs to Module1 and must go back through delete.
            return Module1.@new((uint)nSize);
        }
        unsafe private static void delete(void* p) {
            Module1.delete(p);
        }
        unsafe private static CPictureEntry* ConstructPictureEntry(CPictureEntry* cEnt) {
            if (cEnt != null) {
                // Zeroing all 40 bytes leaves pid, offset and reservePlay at 0 and the name
                // NUL-terminated.
                for (int n = 0; n < PICTURE_ENTRY_SIZE; n++) {
                    ((byte*)cEnt)[n] = 0;
                }
            }
            return cEnt;
        }
        unsafe private static void DestructPictureEntry(CPictureEntry* cEnt) {
            delete(cEnt);
        }
        unsafe private static void SetPictureFileName(CPictureEntry* cEnt, sbyte* cFileName) {
            sbyte* cName = (sbyte*)((byte*)cEnt + PICTURE_NAME_POS);
            int n = 0;
            // At most 31 bytes are copied and a NUL is added, so a longer name is cut to its first
            // 31 bytes.
            for (; (n < PICTURE_NAME_SIZE - 1) && (cFileName[n] != 0); n++) {
                cName[n] = cFileName[n];
            }
            cName[n] = 0;
        }
        //空のエントリリスト(CPictureEntryとして渡す)
        unsafe private static CPictureEntry* CreatePictureEntryList() {
            // A zero count and a null entry pointer mark the list as empty. DeletePictureEntryList
            // relies on the null pointer.
            byte* pList = (byte*)new_(PICTURE_LIST_SIZE);
            for (int n = 0; n < PICTURE_LIST_SIZE; n++) {
                pList[n] = 0;
            }
            return (CPictureEntry*)pList;
        }
        unsafe private static void DeletePictureEntryList(CPictureEntry* cPicEntry) {
            byte* pEntries = *(byte**)((byte*)cPicEntry + PICTURE_LIST_DATA);
            if (pEntries != null) {
                delete(pEntries);
            }
            delete(cPicEntry);
        }
        //リストの末尾にエントリのコピーを追加する
        unsafe private static void AppendPictureEntry(CPictureEntry* cPicEntry, CPictureEntry* cEnt) {
            int* pCount = (int*)((byte*)cPicEntry + PICTURE_LIST_COUNT);
            byte** ppEntries = (byte**)((byte*)cPicEntry + PICTURE_LIST_DATA);
            // Every append reallocates for exactly one more entry. n appends copy 0 + 1 + … + (n −
            // 1) entries.
            byte* pEntries = (byte*)new_((*pCount + 1) * PICTURE_ENTRY_SIZE);
            if (*ppEntries != null) {
                Buffer.MemoryCopy(*ppEntries, pEntries, *pCount * PICTURE_ENTRY_SIZE, *pCount * PICTURE_ENTRY_SIZE);
                delete(*ppEntries);
            }
            Buffer.MemoryCopy(cEnt, pEntries + *pCount * PICTURE_ENTRY_SIZE, PICTURE_ENTRY_SIZE, PICTURE_ENTRY_SIZE);
            *ppEntries = pEntries;
            (*pCount)++;
            *(pCount + 1) = *pCount;
        }
        unsafe private static sbyte* GetShortFileName(string strFilePath) {
            // The name uses the default ANSI encoding and is cut to 31 bytes, the same limit as
            // SetPictureFileName.
            byte[] arrName = System.Text.Encoding.Default.GetBytes(Path.GetFileName(strFilePath));
            int nLen = Math.Min(arrName.Length, PICTURE_NAME_SIZE - 1);
            Marshal.Copy(arrName, 0, m_pShortFileName, nLen);
            ((byte*)m_pShortFileName)[nLen] = 0;
            return (sbyte*)m_pShortFileName;
        }
    }
}
