/*
 * Registers and unregisters hot keys for one window handle through Module1.RegisterHotKey and
 * UnregisterHotKey, for a fixed set of player action ids. The public methods walk arrays of ids
 * and delegate each entry to the private overloads taking a handle. Those reject a null handle,
 * then check the id, modifier and key against fixed allowed sets before making the call. Each step
 * reports an ICDHK_ERR code, and the public methods reduce these codes to one bool.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace IcdAp
{
    public class IcdApHotKey
    {
        /// <summary>
        /// Set once by the constructor and used by the one-argument overloads; if it is null, every
        /// register and unregister returns ICDHK_REG_NG.
        /// </summary>
        private unsafe HWND__* m_hWnd;

        public unsafe IcdApHotKey(HWND__* hWnd)
        {
            this.m_hWnd = hWnd;
        }

        /// <summary>
        /// Registers each id with its modifier and key, replacing an earlier registration of the
        /// id; false when any of them fails.
        /// </summary>
        public bool UpdateHotKey(ICDHK_HOTKEY_ID[] nArrID, int[] nArrMod, int[] nArrKey)
        {
            bool bResult = true;
            // nArrMod and nArrKey must be at least as long as nArrID, since they are indexed in
            // parallel; an empty nArrID returns true.
            for (int i = 0; i < nArrID.Length; i++)
            {
                // The result is ignored, so an id that was not registered yet still goes on to
                // registration; a failure does not stop the loop, and later ids are still
                // registered.
                this.UnregistHotKey(nArrID[i]);
                if (this.RegistHotKey(nArrID[i], nArrMod[i], nArrKey[i]) != ICDHK_ERR.ICDHK_OK)
                {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// The bool is marshalled as one byte; an exception is logged to debug output and yields
        /// false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CancelHotKey(ICDHK_HOTKEY_ID[] nArrID)
        {
            bool bCheck = true;
            try
            {
                bool bFailed = false;
                // Every id is attempted even after a failure, and an empty array returns true.
                for (int i = 0; i < nArrID.Length; i++)
                {
                    if (this.UnregistHotKey(nArrID[i]) != ICDHK_ERR.ICDHK_OK)
                    {
                        bFailed = true;
                    }
                }
                // bCheck is always true, so this returns false as soon as any single unregister
                // failed.
                if (bCheck == bFailed)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in order handle, id, modifier, key, and the first failure is returned without
        /// making the call.
        /// </summary>
        private unsafe ICDHK_ERR RegistHotKey(HWND__* hWnd, ICDHK_HOTKEY_ID nId, int nMod, int nKey)
        {
            if (null != hWnd)
            {
                ICDHK_ERR result = this.CheckId(nId);
                if (ICDHK_ERR.ICDHK_ID_NG == result)
                {
                    return ICDHK_ERR.ICDHK_ID_NG;
                }
                result = this.CheckModifiers(nMod);
                if (ICDHK_ERR.ICDHK_KEY_NG == result)
                {
                    return ICDHK_ERR.ICDHK_KEY_NG;
                }
                // A modifier value in 112–123 is taken as the key with no modifier, and the passed
                // nKey is dropped: nMod 115 with nKey 65 registers key 115 with modifier 0.
                if (ICDHK_ERR.ICDHK_MOD_NOTIHNG == result)
                {
                    nKey = nMod;
                    nMod = 0;
                }
                result = this.CheckKey(nKey);
                if (ICDHK_ERR.ICDHK_KEY_NG == result)
                {
                    return ICDHK_ERR.ICDHK_KEY_NG;
                }
                // A zero return means the call failed, reported as ICDHK_REG_NG; otherwise result
                // is ICDHK_OK from CheckKey.
                if (0 == Module1.RegisterHotKey(hWnd, (int)nId, (uint)nMod, (uint)nKey))
                {
                    Module1.GetLastError();
                    return ICDHK_ERR.ICDHK_REG_NG;
                }
                return result;
            }
            return ICDHK_ERR.ICDHK_REG_NG;
        }

        private unsafe ICDHK_ERR RegistHotKey(ICDHK_HOTKEY_ID nId, int nMod, int nKey)
        {
            return this.RegistHotKey(this.m_hWnd, nId, nMod, nKey);
        }

        /// <summary>
        /// Only the id is checked here, since unregistering needs no modifier or key.
        /// </summary>
        private unsafe ICDHK_ERR UnregistHotKey(HWND__* hWnd, ICDHK_HOTKEY_ID nId)
        {
            if (null != hWnd)
            {
                ICDHK_ERR result = this.CheckId(nId);
                if (ICDHK_ERR.ICDHK_ID_NG == result)
                {
                    return ICDHK_ERR.ICDHK_ID_NG;
                }
                if (0 == Module1.UnregisterHotKey(hWnd, (int)nId))
                {
                    Module1.GetLastError();
                    return ICDHK_ERR.ICDHK_REG_NG;
                }
                return result;
            }
            return ICDHK_ERR.ICDHK_REG_NG;
        }

        private unsafe ICDHK_ERR UnregistHotKey(ICDHK_HOTKEY_ID nId)
        {
            return this.UnregistHotKey(this.m_hWnd, nId);
        }

        /// <summary>
        /// Only the six listed ids pass; any other value gives ICDHK_ID_NG.
        /// </summary>
        private ICDHK_ERR CheckId(ICDHK_HOTKEY_ID nId)
        {
            ICDHK_ERR result = ICDHK_ERR.ICDHK_ID_NG;
            switch (nId)
            {
                case ICDHK_HOTKEY_ID.ICDHK_ID_PLAY:
                case ICDHK_HOTKEY_ID.ICDHK_ID_STOP:
                case ICDHK_HOTKEY_ID.ICDHK_ID_SRH_SKIP:
                case ICDHK_HOTKEY_ID.ICDHK_ID_SRH_BACK:
                case ICDHK_HOTKEY_ID.ICDHK_ID_MSG_SKIP:
                case ICDHK_HOTKEY_ID.ICDHK_ID_MSG_BACK:
                    result = ICDHK_ERR.ICDHK_OK;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Three outcomes: 1, 2, 3, 5, 6 and 8 are accepted as modifiers; 112–123 give
        /// ICDHK_MOD_NOTIHNG so the caller treats the value as a key; anything else gives
        /// ICDHK_KEY_NG.
        /// </summary>
        private ICDHK_ERR CheckModifiers(int nMod)
        {
            ICDHK_ERR result = ICDHK_ERR.ICDHK_KEY_NG;
            switch (nMod)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                case 8:
                    result = ICDHK_ERR.ICDHK_OK;
                    break;
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                case 120:
                case 121:
                case 122:
                case 123:
                    result = ICDHK_ERR.ICDHK_MOD_NOTIHNG;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Accepts 32, 35–40, 65–90 and 112–123; the last range also covers values moved here from
        /// the modifier slot.
        /// </summary>
        private ICDHK_ERR CheckKey(int nKey)
        {
            ICDHK_ERR result = ICDHK_ERR.ICDHK_KEY_NG;
            switch (nKey)
            {
                case 32:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                case 80:
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                case 86:
                case 87:
                case 88:
                case 89:
                case 90:
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                case 120:
                case 121:
                case 122:
                case 123:
                    result = ICDHK_ERR.ICDHK_OK;
                    break;
            }
            return result;
        }
    }
}
