/*
 * Encrypts and decrypts strings with a Rijndael cipher whose key and IV come from a password
 * through Rfc2898DeriveBytes with 1000 iterations. EncryptString turns UTF-8 bytes into Base64
 * ciphertext, and DecryptString reverses each step. Both derive key and IV the same way from the
 * password, so output is readable only with the same password.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using log4net;
using System.Reflection;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary>
    /// Holds no state besides the logger. Every call derives key and IV again, so callers must pass
    /// DecryptString the same password they gave EncryptString.
    /// </summary>
    public class SecretCode
    {
        // ログ出力用
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 文字列を暗号に変換する
        /// </summary>
        /// <param name="sourceString">暗号化する文字列</param>
        /// <param name="password">暗号化キー文字列</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string sourceString,string password)
        {
            // 開始ログ出力
            logger.Info("SecretCode.EncryptString　Start");
    
            //Rijndaelオブジェクトを作成
            using System.Security.Cryptography.RijndaelManaged rijndael =
                    new System.Security.Cryptography.RijndaelManaged();
            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // KeySize and BlockSize are RijndaelManaged's defaults, 256 and 128 bits, so this asks
            // for 32 key bytes and 16 IV bytes.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            // Replaces the random key made by the constructor. The default CBC mode and PKCS7
            // padding stay in place, so an empty string encrypts to one 16-byte block, which is 24
            // Base64 characters.
            rijndael.Key = key;
            rijndael.IV = iv;
    
            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);
    
            //対称暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform encryptor =
                rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            encryptor.Dispose();
    
            // 終了ログ出力
            logger.Info("SecretCode.EncryptString　End");
                   
            //バイト型配列を文字列に変換して返す
            return System.Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// 暗号を文字列に変換する
        /// </summary>
        /// <param name="sourceString">復号化する暗号化された文字列</param>
        /// <param name="password">暗号化キー文字列</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string sourceString,string password)
        {
            // 開始ログ出力
            logger.Info("SecretCode.DecryptString　Start");
            
            //Rijndaelオブジェクトを作成
            using System.Security.Cryptography.RijndaelManaged rijndael =
                new System.Security.Cryptography.RijndaelManaged();
            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // Uses the same derivation and sizes as EncryptString. With a different password, the
            // padding check on the final block normally fails with the exception noted below.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;
    
            //文字列をバイト型配列に戻す
            byte[] strBytes = System.Convert.FromBase64String(sourceString);
    
            //対称暗号化オブジェクトの作成
            using System.Security.Cryptography.ICryptoTransform decryptor =
                rijndael.CreateDecryptor();
            //バイト型配列を復号化する
            //復号化に失敗すると例外CryptographicExceptionが発生する
            byte[] encBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            decryptor.Dispose();

            // 終了ログ出力
            logger.Info("SecretCode.DecryptString　End");
          
            //バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(encBytes);
        }

        /// <summary>
        /// パスワードから共有キーと初期化ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize,
            out byte[] key, int blockSize, out byte[] iv)
        {
            // 開始ログ出力
            logger.Info("SecretCode.GenerateKeyFromPassword　Start");
            
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            //Rfc2898DeriveBytesオブジェクトを作成する
            using System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する デフォルトで1000回
            deriveBytes.IterationCount = 1000;
    
            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // The IV bytes continue the derived stream after the key bytes. Swapping these two
            // GetBytes calls would give a different key and IV, and existing ciphertext could no
            // longer be decrypted.
            iv = deriveBytes.GetBytes(blockSize / 8);

            // 終了ログ出力
            logger.Info("SecretCode.GenerateKeyFromPassword　End");
 
        }
    }
}
