/*
 * Encrypts strings with DES under a key derived from a password by PBKDF2, using a random IV that
 * doubles as the salt. Encrypt outputs the IV followed by the ciphertext as one Base64 string, and
 * TryDecrypt splits that layout back apart, so both must agree on the 8-byte IV, the 8-byte key
 * and the iteration count.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class DESEncryption : IEncryption
{
  /// <summary>
  /// Shared by both methods; changing it makes values stored earlier derive a different key and
  /// fail to decrypt.
  /// </summary>
  private const int Iterations = 1000;  
  
  public string Encrypt(string plainText, string password)
  {    
    if (plainText == null)
    {
      throw new ArgumentNullException("plainText");
    }

    if (string.IsNullOrEmpty(password))
    {
      throw new ArgumentNullException("password");
    }
            
    using DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
    desProvider.GenerateIV();

    using var rfc = new Rfc2898DeriveBytes(password, desProvider.IV, Iterations);
    byte[] keyBytes = rfc.GetBytes(8);

    using (var output = new MemoryStream())
    {
        using (CryptoStream crStream = new CryptoStream(output, desProvider.CreateEncryptor(keyBytes, desProvider.IV), CryptoStreamMode.Write))
        {
            // The IV is written before any ciphertext so TryDecrypt can read it back from the
            // first 8 bytes.
            output.Write(desProvider.IV, 0, desProvider.IV.Length);

            byte[] data = System.Text.Encoding.UTF8.GetBytes(plainText);
            crStream.Write(data, 0, data.Length);
            // Emits the padded final block before ToArray; for example 5 UTF-8 bytes pad to one
            // 8-byte block, and with the 8-byte IV that gives 16 bytes, or 24 Base64 characters.
            crStream.FlushFinalBlock();

            return Convert.ToBase64String(output.ToArray());
        }        
    }    
    
  }

  public bool TryDecrypt(string cipherText, string password, out string plainText)
  {
      if (string.IsNullOrEmpty(cipherText) || string.IsNullOrEmpty(password))
      {
          plainText = string.Empty;
          return false;
      }

      try
      {          
          byte[] toData = Convert.FromBase64String(cipherText);

          using (var input = new MemoryStream(toData))           
          {
              using DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();

              byte[] iv = new byte[8];
              input.Read (iv, 0, iv.Length);

              using var rfc = new Rfc2898DeriveBytes(password, iv, Iterations);
              byte[] keyBytes = rfc.GetBytes(8);

              using (CryptoStream crStream = new CryptoStream(input, desProvider.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Read))
              {
                  using (StreamReader streamReader = new StreamReader(crStream))
                  {
                    plainText = streamReader.ReadToEnd();
                    
                    return true;
                  }
              }
            
          }
      
      }
        catch (Exception e)
        {
            // Malformed Base64 or a failed decryption ends here as false with an empty string.
            Console.WriteLine(e);
            plainText = string.Empty;
            return false;            
        }        
  }

}
