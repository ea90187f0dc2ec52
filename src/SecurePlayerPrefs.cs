/*
 * Stores strings in Unity PlayerPrefs under an MD5 hash of the caller's key, with each value
 * DES-encrypted under a password. Every method hashes the raw key the same way, so callers pass
 * the unhashed key.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

public static class SecurePlayerPrefs 
{
  

  public static void SetString(string key, string value, string password)
  {
    DESEncryption desEncryption = new DESEncryption();
    string convertHashKey = GenerateMD5(key);

    string encryption = desEncryption.Encrypt(value, password);

    PlayerPrefs.SetString(convertHashKey, encryption);
    
  }

  public static string GetString(string key, string password)
  {
    string convertHashKey = GenerateMD5(key);

    if(PlayerPrefs.HasKey(convertHashKey))
    {
      DESEncryption desEncryption = new DESEncryption();
      //실패~성공시 string 리턴
      string encryptedValue = PlayerPrefs.GetString(convertHashKey);

      string decryptValue;
      //실패~성공시 boolean리턴, 실패시 string.Empty
      desEncryption.TryDecrypt(encryptedValue, password, out decryptValue);

      return decryptValue;
    }

    return string.Empty;
  }

  public static String GetString(string key, string defaultValue, string password)
  {
    // Only a missing key yields defaultValue; a present key that fails to decrypt still returns an
    // empty string.
    if(HasKey(key))
    {
      return GetString(key, password);
    }   

    return defaultValue;
  }

  public static bool HasKey(string key)
  {    
    string convertHashKey = GenerateMD5(key);
    bool hasKey = PlayerPrefs.HasKey(convertHashKey);

    return hasKey;
  }

  public static void DeleteKey(string key)
  {
    string convertHashKey = GenerateMD5(key);
    PlayerPrefs.DeleteKey(convertHashKey);
  }

  private static string GenerateMD5(string text)
  {
    using MD5 md5Hash = MD5.Create();

    byte[] data = System.Text.Encoding.UTF8.GetBytes(text);

    byte[] hash = md5Hash.ComputeHash(data);
    //유니크 키
    StringBuilder sb = new StringBuilder();

    for(int i = 0; i < hash.Length; i++)
    {
      // MD5 gives 16 bytes, each printed as two uppercase hex digits, making a 32-character key.
      sb.Append(hash[i].ToString("X2"));
    }

    return sb.ToString();
  }



}
