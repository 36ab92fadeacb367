/*
 * Computes the MD5 hash of a string's UTF-8 bytes and returns it as 32 lowercase hexadecimal
 * characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;

//for UNITY_WEBPLAYER
[UnityEngine.NotConvertedAttribute]
[UnityEngine.NotRenamedAttribute]
public static class MD5Wrapper
{
    [UnityEngine.NotRenamedAttribute]
    public static string Md5Sum(string strToEncrypt)
    {
        UTF8Encoding ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hashed bytes to a string (base 16)
        string hashString = "";

        for (int i = 0; i < hashBytes.Length; i++)
        {
            // Each byte becomes two hex digits. For example, 0x0a gives "a", which is padded to
            // "0a".
            hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        // Sixteen bytes already make 32 characters, so this padding leaves the result unchanged.
        return hashString.PadLeft(32, '0');
    }
}
