/*
 * Holds the credentials for one setting request and derives the wire fields from them: the UTF-8
 * user id, a 4-byte big-endian nonce, and a Base64 SHA-1 digest over the user id, the decimal
 * nonce, the password and the MAC string. isAuth recomputes that same digest to check a received
 * user and hash.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ChoyStick2IpSetting
{
    public class clsUnitPassword
    {
        string UserId { get; set; }
        string Password { get; set; }
        uint NonceNumber { get; set; }
        string MacAddr { get; set; }


        // 新規ナンス値作成時に使用
        public clsUnitPassword(string userId, string password, string macaddr)
        {
            UserId = userId;
            Password = password;
            MacAddr = macaddr;
            byte[] nonceBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(nonceBytes);
            }
            // Masking off the top bit keeps the nonce within 0 to 2147483647.
            NonceNumber = BitConverter.ToUInt32(nonceBytes, 0) & 0x7fffffff;
        }

        // 保存していたナンス値で作成したいときは、下記コンストラクタを使用
        public clsUnitPassword(string userId, string password, uint nonce, string macaddr)
        {
            UserId = userId;
            Password = password;
            NonceNumber = nonce;
            MacAddr = macaddr;
        }

        /// <summary>
        /// Big-endian: a nonce of 0x01020304 yields {1, 2, 3, 4}.
        /// </summary>
        public byte[] getNonceNumber()
        {
            return new byte[]{
                (byte)((this.NonceNumber >> 24) & 0xff),
                (byte)((this.NonceNumber >> 16) & 0xff),
                (byte)((this.NonceNumber >> 8) & 0xff),
                (byte)(this.NonceNumber & 0xff),
            };
        }

        public byte[] getUserId()
        {
            System.Text.Encoding enc = new System.Text.UTF8Encoding();
            return enc.GetBytes(this.UserId);
        }

        public byte[] getPasswordHash()
        {
            // The nonce enters as decimal text: user "admin", nonce 1234 and password "pw" form
            // "admin1234pw", followed by the MAC string. The 20-byte SHA-1 encodes to 28 Base64
            // characters, so this returns 28 bytes.
            string str = Base64EncodeSha1Hash(UserId + NonceNumber.ToString() + Password + MacAddr);
            System.Text.Encoding enc = new System.Text.UTF8Encoding();
            return enc.GetBytes(str);
        }

        string Base64EncodeSha1Hash(string key)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");

            SHA1 sha = SHA1.Create();
            byte[] sha1Hash = sha.ComputeHash(enc.GetBytes(key));

            return Convert.ToBase64String(sha1Hash);
        }

        public bool isAuth(string user, string hash)
        {
            // The user id and the hash are both compared with case-sensitive ordinal equality.
            if (this.UserId.Equals(user))
            {
                if (Base64EncodeSha1Hash(this.UserId +
                        this.NonceNumber.ToString() +
                        this.Password + MacAddr).Equals(hash))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
