/*
 * Helper routines for a Windows client: an MD5 hex digest, a reversible character-shift cipher
 * keyed by a 32-bit integer, form-encoded HTTP POST with an optional timeout, substring extraction
 * between markers, and WMI and registry lookups that read a network adapter's MAC address, the
 * processor ID and the C: volume serial. SimpleEncrypt and SimpleDecrypt must be given the same
 * key, since decryption only reverses the per-position shifts and strips the padding that
 * encryption appended. GetMacAddress relies on IsPhysicalAdapter to choose an adapter. The
 * hardware readers log failures through LogManager and return an empty string instead of throwing,
 * while the POST methods pass errors to the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;

using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography;
namespace WelroVel.Common
{
    class AppUtil
    {
        /// <summary>
        /// Public, static and writable, so one value is shared by the whole process and any code
        /// can replace it.
        /// </summary>
        public static string strVersion="v2.0.3.18";

        /// <summary>
        /// md5 编码
        /// </summary>
        /// <param name="sDataIn"></param>
        /// <returns></returns>
        public    static string GetMD5(string sDataIn)
        {
        string sRegKeyValue ="";
        using (MD5CryptoServiceProvider fMD5=new MD5CryptoServiceProvider())
            {
            byte[] bytValue,bytHash;
            // The input is encoded as UTF-8 before hashing, so non-ASCII text yields the digest of
            // its UTF-8 bytes.
            bytValue=System.Text.Encoding.UTF8.GetBytes(sRegKeyValue+sDataIn);
            bytHash=fMD5.ComputeHash(bytValue);
            fMD5.Clear();
            string  sTemp="";
            // Each of the 16 hash bytes becomes two uppercase hex digits, so the result is always
            // 32 characters long; a byte 0x0A becomes "0A".
            for(int i=0;i<bytHash.Length;i++)
               {
               sTemp+=bytHash[i].ToString("X2");
               }
            return sTemp;
             }
        }

        /// <summary>
        /// 简单加密程序
        /// </summary>
        /// <param name="strOrigText">待加密的明文</param>>
        /// <param name="nKey">密钥（小于32bits），顺序：131</param>
        /// <returns>加密后的密文</returns>
        #region 简单加密程序
        public static string SimpleEncrypt(string strOrigText, uint nKey)
        {
            int i, j, l;
            Char cChar;
            string strText = "";
            Byte[] nSubKey = new Byte[8];

            // Splits the key into eight 4-bit subkeys, lowest nibble first: for 0x12345678,
            // nSubKey[0] is 8 and nSubKey[7] is 1, so every shift is 0 to 15.
            for (i = 0; i < 8; i++)  //32bits、4bits per sub-key
                nSubKey[i] = Convert.ToByte((nKey >> (i * 4)) & 0x0F);

            // The padding count is 1 to 16, never 0: a 5-character input gets 11 copies of 'L' (65
            // + 11), and a 16-character input gets a full block of 16 'Q'. The padding letter
            // encodes its own count, which SimpleDecrypt reads back.
            j = 16 - (strOrigText.Length % 16);
            cChar = Convert.ToChar(65 + j);
            //fill some padding data
            for (i = 0; i < j; i++)
                strOrigText += (cChar);

            for (i = 0; i < strOrigText.Length; i++)
            {
                // Subkeys are used from the highest nibble down, cycling every 8 characters:
                // position 0 uses nSubKey[7], position 7 uses nSubKey[0], position 8 uses
                // nSubKey[7] again.
                j = 7 - (i % 8);

                //Get i-th char
                cChar = strOrigText[i];
                // Only characters from '0' (48) to 'z' (122) inclusive are shifted; everything
                // else, such as spaces, is copied unchanged, so the output length equals the
                // padded input length.
                if (cChar < '0' || cChar > 'z')  //除了数字、大小写字母之外的其他字符都不加密
                { strText += (cChar); continue; }

                //Encrypt this char.
                l = cChar + nSubKey[j];
                // Wraps values past 'z' back to '0', keeping output within 48..122: 'y' (121)
                // shifted by 5 gives 126, which becomes 48 + 3 = 51, the digit '3'.
                if (l > 122)
                    l = 0x30 + (l - 122 - 1);
                cChar = Convert.ToChar(l);

                strText += (cChar);
            }
            return strText;
        }
        #endregion

        /// <summary>
        /// 简单解密程序
        /// </summary>
        /// <param name="strCipherText">待解密的密文</param>
        /// <param name="nKey">密钥（小于32bits）</param>
        /// <returns>解密后的明文</returns>
        #region 简单解密程序
        public static string SimpleDecrypt(string strCipherText, uint nKey)
        {
            int i, j, l, n;
            Char cChar;
            string strText = "";
            Byte[] nSubKey = new Byte[8];

            // Must derive the same subkeys as SimpleEncrypt, so only the same nKey recovers the
            // text.
            for (i = 0; i < 8; i++)  //32bits、4bits per sub-key
                nSubKey[i] = Convert.ToByte((nKey >> (i * 4)) & 0x0F);

            //Decrypt ciphertext
            for (i = 0; i < strCipherText.Length; i++)
            {
                // Same position-to-subkey order as encryption, so each position is undone by the
                // shift that encrypted it.
                j = 7 - (i % 8);

                //Get i-th char
                cChar = strCipherText[i];
                if (cChar < '0' || cChar > 'z')  //除了数字、大小写字母之外的其他字符都不解密
                { strText += (cChar); continue; }

                //Decrypt this char.
                l = cChar - nSubKey[j];
                // Inverse of the encryption wrap: '3' (51) minus 5 gives 46, below 48, so it
                // becomes 122 - 2 + 1 = 121, 'y' again.
                if (l < 0x30)
                    l = 122 - (0x30 - l) + 1;
                cChar = Convert.ToChar(l);

                strText += (cChar);
            }

            //remove some padding data
            l = strText.Length;
            // The last decrypted character is taken as the padding letter; an empty input makes
            // this index -1 and throws IndexOutOfRangeException.
            cChar = strText[l - 1];
            n = 0;
            // Letters 'A' to 'Q' give a padding count of 0 to 16; any other final character leaves
            // n at 0 and nothing is removed.
            if (cChar >= 'A' && cChar <= 'Q')
                n = cChar - 65;

            // Removes at most n trailing characters, stopping at the first one that differs from
            // the padding letter, and never removes index 0, so at least one character remains.
            // Remove(i) truncates from i to the end.
            for (i = l - 1; i > (l - 1 - n) && i > 0; i--)
            {
                if (strText[i] != cChar) break;
                else
                    strText = strText.Remove(i);
            }
            return strText;
        }
        #endregion

        /// <summary>
        /// 向页面提交数据并返回数据
        /// </summary>
        /// <param name="strServerWeb"></param>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public static string PostContentToWeb(string strServerWeb, string strParam)
        {
            string strResult = "";
            try
            {
                Stream sendStream;
                StreamReader aspx;
                HttpWebResponse webResponse = null;
                // strParam is sent as the raw request body, so the caller must supply it already
                // form-encoded, e.g. "a=1&b=2".
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strServerWeb);
                
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";

                // Encoding.Default is the system ANSI code page, used both for this body and for
                // reading the reply, so non-ASCII text only round-trips if the server uses the
                // same code page.
                byte[] data = Encoding.Default.GetBytes(strParam);

                // ContentLength must be set before GetRequestStream opens the body stream and must
                // match the bytes written.
                webRequest.ContentLength = data.Length;
                webRequest.KeepAlive = true;

                sendStream = webRequest.GetRequestStream();

                sendStream.Write(data, 0, data.Length);
                sendStream.Close();

                webResponse = (HttpWebResponse)webRequest.GetResponse();

                Stream receiveStream = webResponse.GetResponseStream();

                aspx = new StreamReader(receiveStream, Encoding.Default);
                strResult = aspx.ReadToEnd();

                // Closing the reader also closes the response stream it wraps.
                aspx.Close();
            }
            catch (Exception ex)
            {
                // Network failures and HTTP error statuses reach the caller as exceptions; this
                // method never returns an empty string for a failure.
                throw ex;
            }
            return strResult;
        }

        /// <summary>
        /// 返回发送的数据并超时设置
        /// </summary>
        /// <param name="strServerWeb"></param>
        /// <param name="strParam"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string PostContentToWeb(string strServerWeb, string strParam, int time)
        {
            string strResult = "";
            try
            {
                Stream sendStream;
                StreamReader aspx;
                HttpWebResponse webResponse = null;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strServerWeb);
                // Timeout is in milliseconds and bounds GetRequestStream and GetResponse;
                // otherwise this overload behaves like the two-argument PostContentToWeb.
                webRequest.Timeout = time;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";

                byte[] data = Encoding.Default.GetBytes(strParam);

                webRequest.ContentLength = data.Length;
                webRequest.KeepAlive = true;

                sendStream = webRequest.GetRequestStream();

                sendStream.Write(data, 0, data.Length);
                sendStream.Close();

                webResponse = (HttpWebResponse)webRequest.GetResponse();

                Stream receiveStream = webResponse.GetResponseStream();

                aspx = new StreamReader(receiveStream, Encoding.Default);
                strResult = aspx.ReadToEnd();

                aspx.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strResult;
        }

        /// <summary>
        /// 从一个文本段中，找出要的字段
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strPrefix"></param>
        /// <param name="strPostfix">字段后的标识</param>
        /// <param name="iStartIndex"></param>
        /// <returns></returns>
        public static string GetContent(string strText, string strPrefix, string strPostfix, int iStartIndex)
        {
            // Returns the text between the first strPrefix at or after iStartIndex and the next
            // strPostfix: for "a=1&b=2" with prefix "b=", postfix "&" and start 0, the prefix is
            // at 4, no postfix follows, so the end becomes 7 and the result is "2".
            int i = strText.IndexOf(strPrefix, iStartIndex);
            // A missing prefix gives an empty string rather than an exception; an iStartIndex
            // beyond the text length still throws.
            if (i < 0) return "";

            iStartIndex = i + strPrefix.Length;

            i = strText.IndexOf(strPostfix, iStartIndex);
            if (i < 0) i = strText.Length;

            return strText.Substring(iStartIndex, i-iStartIndex);
        }

        /// <summary>
        /// 获取电脑物理地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            string mac = "";

            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();

                // Returns the MAC of the first IP-enabled adapter that IsPhysicalAdapter rates 1;
                // if none qualifies the result is an empty string.
                foreach (ManagementObject mo in moc)
                {
                    if (Convert.ToBoolean(mo["IPEnabled"]) == true)
                    {
                        string szAdapterID = mo["SettingID"].ToString();
                        if (IsPhysicalAdapter(szAdapterID) == 1)
                        {
                            mac = mo["MacAddress"].ToString();
                        }
                        if (IsPhysicalAdapter(szAdapterID) == 1)
                        {
                            string mac_vie = mo["MacAddress"].ToString();
                            return mac_vie;
                        }
                    }
                }
                return mac;
            }
            catch (Exception ex)
            {
                // Any WMI or conversion failure is logged under the "Error" prefix and reported as
                // an empty string, the same value as finding no adapter.
                mac = "";
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error,"Mac" + ex.Message);
                return mac;
            }
        }

        /// <summary>  
        /// 获得CPU的序列号  
        /// </summary>  
        /// <returns></returns>  
        public static string GetCpuAddress()
        {
            string cpu = "";

            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                // Each processor instance overwrites cpu, so with several processors the last
                // one's ProcessorId is returned.
                foreach (ManagementObject mo in moc)
                {
                    // A null ProcessorId throws here and is handled by the catch, giving an empty
                    // string.
                    cpu = mo.Properties["ProcessorId"].Value.ToString();
                }

                return cpu;
            }
            catch (Exception ex)
            {
                cpu = "";
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, "cpu:" + ex.Message);
                return cpu;
            }
        }

        /// <summary>
        /// 获取C盘物理地址
        /// </summary>
        /// <returns></returns>
        public static string GetDiskAddress()
        {
            string disk = "";

            try
            {
                ManagementClass mc = new ManagementClass("win32_logicaldisk");
                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {

                    // Only drive C: is read; if no logical disk has that ID the result stays
                    // empty.
                    if (mo["DeviceID"].ToString() == "C:")
                    {
                        disk = mo["VolumeSerialNumber"].ToString();
                        break;
                    }
                }
                return disk;
            }
            catch (Exception ex)
            {
                disk = "";
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, "Disk" + ex.Message);
                return disk;
            }
        }

        /// <summary>
        /// 判断网卡类型
        /// </summary>
        /// <param name="szAdapterID"></param>
        /// <returns></returns>
        public static int IsPhysicalAdapter(string szAdapterID)
        {
            // This 0 is also returned when the adapter's registry key does not exist.
            int iRlt = 0;

            string szKeyPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + szAdapterID + @"\Connection";  //Key 路径  

            using (RegistryKey rkBase = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKeyPath, false))
            {
                if (rkBase != null)
                {
                    ////获取枚举字符  
                    string PnpInstanceID = rkBase.GetValue("PnpInstanceID", "").ToString();

                    // "0"(0x0):Native 802.3; "1"(0x1):Native 802.5; "2"(0x2):FDDI; "14"(0xE):Wide Area Network (WAN);"15"(0xF):Local Talk; "16"(0x10):Ethernet (DIX);"17"(0x11):ARCNET
                    // "18"(0x12):ARCNET (878.2);"19"(0x13):ATM; "20"(0x14):Wireless; "21"(0x15):Infrared Wireless; "22"(0x16):Bpc; "23"(0x17):CoWan;"24"(0x18):1394
                    int MediaSubType = Convert.ToInt32(rkBase.GetValue("MediaSubType", 0));

                    // A PnpInstanceID beginning with "PCI" wins over MediaSubType and yields 1,
                    // the only value GetMacAddress accepts; otherwise MediaSubType 1 gives 0, 2
                    // gives 2, and anything else, including a missing value read as 0, gives 3.
                    if (PnpInstanceID.Length > 3 &&
                            PnpInstanceID.Substring(0, 3) == "PCI")
                    {
                        iRlt = 1;
                    }
                    else if (MediaSubType == 1)
                    {
                        iRlt = 0;
                    }
                    else if (MediaSubType == 2)
                    {
                        iRlt = 2;
                    }
                    else
                    {
                        iRlt = 3;
                    }
                }
            }

            return iRlt;
        }

        #region "md5 encode"

        /// <summary>
        /// Static fields, so one set of user details is shared by the whole process until
        /// overwritten.
        /// </summary>
        public static string strUserName;
        public static string strRealName;
        public static string strMobile;
        /// <summary>
        /// 这个密码进行MD5编码后上传
        /// </summary>
        public static string strPasswordMD5;
        public static string strAuth;

        #endregion
    }
}
