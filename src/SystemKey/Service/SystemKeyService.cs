/*
 * Finds an AES system key on disk and uses it to encrypt or decrypt 16-byte blocks. A config file
 * holds the path of the active key file. LoadSystemKey reads that path and deserializes the JSON
 * key it points to. When the config, the key file or its content is missing, empty or deserializes
 * to null, it falls back to LoadDefaultSystemKey, which reads the default key file in the Keys
 * folder or writes the built-in key there. The encrypt and decrypt methods reload the key on every
 * call, pass its AesKey through the crypter, convert the result to bytes and hand them to the
 * AES-128 routine.
 */
#region Imports

using Crypting.Contracts.Interfaces;
using System;
using System.IO;
using System.Text.Json;
using SystemKey.Service.Contracts.Interfaces;
using SystemKey.Service.Contracts.POCOs;
using System.Collections.Generic;
using Velnovo.TAS.Crypting.Contracts.Interfaces;
using Velnovo.TAS.Logger.Contracts;
using System.Windows.Forms;
using Utils.BL.Contracts;

#endregion

namespace SystemKey.Service
{

    public class SystemKeyService : ISystemKeyService
    {

        #region Constants and Variables

        private const string defaultSystemKeyName = "MirivexDefaultSystemKey";

        private readonly IEncryptionService _encService;
        private readonly ITTCrypter _ttCrypter;
        private readonly IHexEncodingService _encodingService;
        private readonly ILogger _logger;

        /// <summary>
        /// Path.GetDirectoryName drops the last segment of the user app-data path, so the config
        /// file and the Keys folder sit in its parent folder.
        /// </summary>
        private string systemKeyConfigPath = Path.GetDirectoryName(Application.UserAppDataPath) + @"\SystemKeyPath.config";
        private string defaultSystemKeyPath = Path.GetDirectoryName(Application.UserAppDataPath) + @"\Keys\MirivexDefaultSystemKey.json";
        private string defaultSystemKeyFolder = Path.GetDirectoryName(Application.UserAppDataPath) + @"\Keys";
        /// <summary>
        /// The same instance is returned by every fallback, so a caller that changes the returned
        /// object changes what later fallbacks return.
        /// </summary>
        private SystemKeyObject defaultSystemKey = new SystemKeyObject()
        {
            Id = 1,
            Name = "MIRIVEX Default System Key",
            Remark = "",
            AesKey = "<ENCRYPTED_DEFAULT_AES_KEY>"
        };
        #endregion

        #region Constructors

        public SystemKeyService(IEncryptionService encService, ITTCrypter ttCrypter, IHexEncodingService hexEncodingService, ILogger logger)
        {
            _encService = encService;
            _ttCrypter = ttCrypter;
            _encodingService = hexEncodingService;
            _logger = logger;

            _logger.Verbose($"System key default paths:");
            _logger.Verbose($"systemKeyConfigPath: {systemKeyConfigPath}");
            _logger.Verbose($"defaultSystemKeyPath: {defaultSystemKeyPath}");
            _logger.Verbose($"defaultSystemKeyFolder: {defaultSystemKeyFolder}");
            _logger.Verbose($"defaultSystemKey: {defaultSystemKey}");
        }

        #endregion


        #region Public Methods

        public SystemKeyObject LoadSystemKey()
        {
            SystemKeyObject systemKey = null;

            _logger.Verbose($"Load system key config path {systemKeyConfigPath}");
            if (File.Exists(systemKeyConfigPath))
            {
                _logger.Verbose($"System key config path exists");
                // The file text is used verbatim as a path, so a trailing newline or space makes
                // File.Exists false and leads to the default key.
                string fileName = File.ReadAllText(systemKeyConfigPath);

                bool checkFileExists = false;
                if(!String.IsNullOrEmpty(fileName))
                    checkFileExists = File.Exists(fileName);

                if (checkFileExists)
                {
                    string json = File.ReadAllText(fileName);

                    if(!String.IsNullOrEmpty(json)) { 
                        // Deserialize gives null only for a JSON null literal; malformed JSON
                        // throws JsonException, which this method does not catch.
                        systemKey = JsonSerializer.Deserialize<SystemKeyObject>(json);
                        if (systemKey == null)
                        {
                            systemKey = LoadDefaultSystemKey();
                        }
                    }else
                    {
                        systemKey = LoadDefaultSystemKey();
                    }
                }
                else
                {
                    systemKey = LoadDefaultSystemKey();
                }

            }
            else
            {
                _logger.Verbose($"System key config path does not exists");
                // Creating the config here with the default key path means the next call takes the
                // normal branch and reads the file that LoadDefaultSystemKey is about to write.
                File.WriteAllText(systemKeyConfigPath, defaultSystemKeyPath);
                systemKey = LoadDefaultSystemKey();
            }

            return systemKey;
        }

        public SystemKeyObject LoadDefaultSystemKey()
        {
            SystemKeyObject systemKey = null;

            // check if key file exists
            if (Directory.Exists(defaultSystemKeyFolder))
            {
                if (File.Exists(defaultSystemKeyPath))
                {
                    string json = File.ReadAllText(defaultSystemKeyPath);

                    if(!String.IsNullOrEmpty(json)) { 
                        systemKey = JsonSerializer.Deserialize<SystemKeyObject>(json);
                        if (systemKey == null)
                        {
                            systemKey = createDefaultSystemKey();
                        }
                    }else
                    {
                        systemKey = createDefaultSystemKey();
                    }
                }
                else
                {
                    systemKey = createDefaultSystemKey();
                }


            }
            else
            {
                // The folder must exist before createDefaultSystemKey writes into it, because
                // File.WriteAllText does not create directories.
                Directory.CreateDirectory(defaultSystemKeyFolder);
                systemKey = createDefaultSystemKey();
            }


            return systemKey;
        }


        public void SaveSystemKey(string SystemKeyPath)
        {
            _logger.Verbose($"Save system key path: {systemKeyConfigPath}");
            // The path is stored without checking it; LoadSystemKey falls back to the default key
            // if it later finds no file there.
            File.WriteAllText(systemKeyConfigPath, SystemKeyPath);
        }


        public byte[] EncryptWithSystemKey(byte[] Plain)
        {
            // A single 16-byte AES block that Aes128Encryption fills in place.
            byte[] Encrypted = new byte[16];

            // encrypt
            string SystemKeyAes = LoadSystemKey().AesKey;
            // The stored AesKey is not used directly; the crypter turns it into hex text, which
            // GetHexValues converts into the raw key bytes.
            string DecryptedSystemKey = _ttCrypter.decryptAesKey(SystemKeyAes);
            var ByteSystemKey = _encodingService.GetHexValues(DecryptedSystemKey).ToArray();
            _encService.Aes128Encryption(Plain, Encrypted, ByteSystemKey);

            return Encrypted;
        }

        public byte[] DecryptWithSystemKey(byte[] Encrypted)
        {
            // A 16-byte buffer that Aes128Decryption fills in place, so the result is one block.
            byte[] Plain = new byte[16];

            // decrypt
            string SystemKeyAes = LoadSystemKey().AesKey;
            // The key goes through the same decrypt-and-convert steps as in EncryptWithSystemKey,
            // so both directions use identical key bytes.
            string DecryptedSystemKey = _ttCrypter.decryptAesKey(SystemKeyAes);

            byte[] ByteSystemKey = _encodingService.GetHexValues(DecryptedSystemKey).ToArray();
            _encService.Aes128Decryption(Encrypted, Plain, ByteSystemKey);

            return Plain;
        }

        #endregion

        private SystemKeyObject createDefaultSystemKey()
        {
                // This overwrites any file already at the default path, including one whose
                // content was empty or null.
                File.WriteAllText(defaultSystemKeyPath, JsonSerializer.Serialize(defaultSystemKey));
                return defaultSystemKey;
        }
    }
}
