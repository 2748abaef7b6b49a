/*
 * Turns a string and a key into a fixed 32-character uppercase hex value. The text is encrypted
 * with TripleDES under a key derived from the key string. The ciphertext is then reinterpreted as
 * text in the machine's ANSI code page, re-encoded as UTF-16 and MD5-hashed. The result is
 * therefore repeatable for the same inputs on one configuration, but depends on the current
 * culture.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace ZendeLor
{
    /// <summary>
    /// fixed S21plus 密码 算法，修复语言问题
    /// </summary>
     public class S21plus
    {
        public S21plus()
        {
        }
        
        public string EncryptHash(string strToEncrypt, string strKey)
        {
            return get3DesEncrypt(strToEncrypt, strKey, false);
        }
        /// <summary>
        /// With isAddTail true, the character '\x8' is appended before encryption, so the result
        /// differs from the two-argument overload.
        /// </summary>
        public string EncryptHash(string strToEncrypt, string strKey,bool isAddTail)
        {
            return get3DesEncrypt(strToEncrypt, strKey, isAddTail);
        }
        private string get3DesEncrypt(string strToEncrypt, string strKey, bool isAddTail)
        {
            //no need encoding
            string strToProcess = strToEncrypt;
            if (isAddTail)
            {
                strToProcess = strToEncrypt + '\x8';
            }          
  
            //if has chinese,otherwise '?'
            byte[] _toEncryptArray = Encoding.Unicode.GetBytes(strToProcess);
            // Both strings become UTF-16 bytes, two per character.
            byte[] _KeyArray = Encoding.Unicode.GetBytes(strKey);
            byte[] _EncryptArray;

            using (TripleDESCryptoServiceProvider _tDESProvider = new TripleDESCryptoServiceProvider())
            {
                // A fixed IV makes identical inputs give identical ciphertext, which the final
                // hash relies on to be repeatable.
                _tDESProvider.IV = new byte[8];

                PasswordDeriveBytes _pdb = new PasswordDeriveBytes(_KeyArray, null);
                // Derives a 192-bit key through MD5 from the key bytes, so the same key string
                // always yields the same key.
                _tDESProvider.Key = _pdb.CryptDeriveKey("TripleDES", "MD5", 192, new byte[8]);
                _pdb = null;

                using (ICryptoTransform _tDESTransform = _tDESProvider.CreateEncryptor())
                {
                    _EncryptArray = _tDESTransform.TransformFinalBlock(_toEncryptArray, 0, _toEncryptArray.Length);  
                }
                //get encrypt result according to current ANSI language
                string tmpStr=Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetString(_EncryptArray);
                byte[] tmpbytes = Encoding.Unicode.GetBytes(tmpStr);

                _EncryptArray = getMD5Encrypt(tmpbytes);
                // The 16-byte digest prints as "AB-CD-..." and dropping the dashes leaves 32 hex
                // characters.
                strToProcess = BitConverter.ToString(_EncryptArray).Replace("-", "");                  
                _tDESProvider.Clear();
            }

            return strToProcess;
        }

        private byte[] getMD5Encrypt(byte[] dataByte)
        {
            byte[] retHashBytes;
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                retHashBytes = md5.ComputeHash(dataByte, 0, dataByte.Length);
                md5.Clear();
            }
            return retHashBytes;
         }
    }
}
