using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BriroLio
{
  public static class Serializer
  {
    /// <summary>
    /// Encrypts a string using an AES cipher.
    /// </summary>
    /// <param name="plainText">Text to be encrypted.</param>
    /// <param name="keyText">Secret key used for encryption.</param> 
    public static string Encrypt(string plainText, string keyText)
    {
      using (var aesAlg = new RijndaelManaged())
      {

        // MD5 turns any key text into 16 bytes, so the cipher runs as AES-128.
        using (MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider())
        {
          byte[] key = hasher.ComputeHash(Encoding.UTF8.GetBytes(keyText));
          aesAlg.Key = key;
        }

        // A fresh IV is generated on every call, so the same text encrypts differently each time.
        // Decrypt reads the IV back from the front of the data.
        aesAlg.GenerateIV();
        var iv = aesAlg.IV;

        using (MemoryStream outputStream = new MemoryStream())
        {
          outputStream.Write(iv, 0, iv.Length);

          using (var cs = new CryptoStream(outputStream, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
          {

            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            cs.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the padded last block, and it must run before ToArray or the
            // output loses that block.
            cs.FlushFinalBlock();
            return Convert.ToBase64String(outputStream.ToArray());
          }
        }
      }
    }

    /// <summary>
    /// Decrypts an string using an AES cipher
    /// </summary>
    /// <param name="encryptedText">Encrypted text.</param>
    /// <param name="keyText">Secret key used for decryption.</param>
    public static string Decrypt(string encryptedText, string keyText)
    {
      // Null or empty input returns null instead of failing in FromBase64String.
      if (string.IsNullOrEmpty(encryptedText))
        return null;

      using (var aesAlg = new RijndaelManaged())
      {
        // This must equal the IV length written by Encrypt, which is the AES block size of 16
        // bytes.
        int bytesNeedForBlockSize = 16;
        using (MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider())
        {
          byte[] key = hasher.ComputeHash(Encoding.UTF8.GetBytes(keyText));
          aesAlg.Key = key;
        }

        using (MemoryStream inputStream = new MemoryStream(Convert.FromBase64String(encryptedText)))
        {
          byte[] iv = new byte[bytesNeedForBlockSize];
          inputStream.Read(iv, 0, bytesNeedForBlockSize);
          aesAlg.IV = iv;

          using (var cs = new CryptoStream(inputStream, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
          {
            // The ciphertext length, the total minus the IV, is an upper bound for the unpadded
            // plaintext, so the buffer is at least as large as the result.
            byte[] plainTextBytes = new byte[Convert.ToInt32(inputStream.Length - bytesNeedForBlockSize) + 1];
            var decryptedByteCount = cs.Read(plainTextBytes, 0, plainTextBytes.Length);
            // Only the bytes actually returned by Read are decoded, so the spare buffer space is
            // ignored.
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
          }
        }
      }
    }

    /// <summary>
    /// Loads an object from an xml string.
    /// </summary>
    /// <param name="xml"></param>
    public static T GetFromXml<T>(System.String xml)
    {
      System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

      using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(xml)))
      {
        // deserialize xml to object 
        return (T)xmlSerializer.Deserialize(xmlReader);
      }
    }

    /// <summary>
    /// Loads an object from an fileName.
    /// </summary>
    /// <param name="fileName">TemplateFilename</param>
    public static T Load<T>(System.String fileName)
    {
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

      using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        using (XmlReader xmlReader = XmlReader.Create(fileStream))
        {
          // deserialize xml to object 
          return (T)xmlSerializer.Deserialize(xmlReader);
        }
      }
    }
    /// <summary>
    /// Loads an object from a stream.
    /// </summary>
    /// <param name="stream">Stream holding the xml</param>
    public static T Load<T>(Stream stream)
    {
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

      using (XmlReader xmlReader = XmlReader.Create(stream))
      {
        // deserialize xml to object 
        return (T)xmlSerializer.Deserialize(xmlReader);
      }
    }
    


    /// <summary>
    /// gets the xml serialized string for the specified object T
    /// </summary>
    /// <param name="serializerObject"></param>
    public static System.String GetXml<T>(T serializerObject)
    {
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

      // Unicode encoding is set here, but the result is a .NET string, so the declared encoding
      // only affects the XML header text.
      XmlWriterSettings xmlWriterSettings = new XmlWriterSettings()
      {
        NewLineHandling = NewLineHandling.Entitize,
        Indent = true,
        Encoding = System.Text.Encoding.Unicode
      };

      using (StringWriter stringWriter = new StringWriter())
      {
        using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings))
        {
          xmlSerializer.Serialize(xmlWriter, serializerObject);
          xmlWriter.Flush();
        }

        return stringWriter.ToString();
      }
    }

    /// <summary>
    /// Save an object to fileName.
    /// </summary>
    /// <param name="serializerObject"></param>
    /// <param name="fileName">TemplateFileFilename</param>
    public static void Save<T>(T serializerObject, System.String fileName)
    {
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

      // Use XMLWriterSettings to make the output look better
      XmlWriterSettings xmlWriterSettings = new XmlWriterSettings()
      {
        NewLineHandling = NewLineHandling.Entitize,
        Indent = true,
        Encoding = System.Text.Encoding.Unicode
      };

      // XmlWriter.Create overwrites any existing file at this path.
      using (XmlWriter xmlWriter = XmlWriter.Create(fileName, xmlWriterSettings))
      {
        xmlSerializer.Serialize(xmlWriter, serializerObject);
        xmlWriter.Flush();
      }
    }
  }
}
