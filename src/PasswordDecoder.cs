/*
 * Encrypts and decrypts strings with Rijndael, using a 32-byte key and 16-byte initialization
 * vector held in static arrays. Every instance therefore produces the same output for the same
 * input and can read what any other instance wrote. The constructor builds one encryptor and one
 * decryptor and keeps them for the life of the object. The string methods convert between UTF-8
 * text and Base64 around the byte methods, and both byte methods share one stream routine that
 * pushes the data through the chosen transform.
 */
using System;
using System.Security.Cryptography;
using System.Text;
    internal sealed class PasswordDecoder
    {
        #region Contrato de Datos

        /// <summary>
        /// Llave de cifrado simétrico
        /// </summary>
        private static byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                       0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                       0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Vector de inicialización
        /// </summary>
        private static byte[] iv = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                     0x00 };

        private readonly ICryptoTransform encryptor; // Transformación de encriptación
        private readonly ICryptoTransform decryptor; // Transformación de desencriptación
        private readonly UTF8Encoding encoding = new UTF8Encoding(); // Contenido a ser cifrado/descifrado en formato binario

        #endregion

        #region Constructores

        public PasswordDecoder()
        {
            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, so
            // ciphertext is always a whole number of 16-byte blocks: 5 input bytes encrypt to 16,
            // and 16 input bytes to 32.
            var algoritmo = new RijndaelManaged();
            encryptor = algoritmo.CreateEncryptor(key, iv);
            decryptor = algoritmo.CreateDecryptor(key, iv);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Cifra un valor textual
        /// </summary>
        /// <param name="texto">Cadena Texto</param>
        /// <returns>Cadena de texto cifrada</returns>
        public String Encrypt(String texto)
        {
            // Null, empty and whitespace-only input all come back as an empty string without being
            // encrypted, so a value made only of spaces does not round-trip.
            if (String.IsNullOrWhiteSpace(texto))
                return String.Empty;
            return Convert.ToBase64String(Encrypt(encoding.GetBytes(texto)));
        }

        /// <summary>
        /// Descifra un valor textual
        /// </summary>
        /// <param name="texto">Cadena Texto cifrada</param>
        /// <returns>Cadena de texto descifrada</returns>
        public String Decrypt(String texto)
        {
            // Only empty or whitespace input is short-circuited; any other text that is not valid
            // Base64 makes Convert.FromBase64String throw a FormatException.
            if (String.IsNullOrWhiteSpace(texto))
                return String.Empty;
            return encoding.GetString(Decrypt(Convert.FromBase64String(texto)));
        }

        /// <summary>
        /// Cifra un valor textual
        /// </summary>
        /// <param name="datos">Valor en binario</param>
        /// <returns>Valor cifrado</returns>
        public byte[] Encrypt(byte[] datos)
        {
            return ApplyTransform(datos, encryptor);
        }

        /// <summary>
        /// Descifra un valor textual
        /// </summary>
        /// <param name="datos">Valor cifrado en binario</param>
        /// <returns>Valor descifrado</returns>
        public byte[] Decrypt(byte[] datos)
        {
            return ApplyTransform(datos, decryptor);
        }

        /// <summary>
        /// Cifra/Descifra un valor textual en binario
        /// </summary>
        /// <param name="datos">Valor textual en binario cifrar/descifrar</param>
        /// <param name="transform">Transformación de encriptación/desencriptación</param>
        /// <returns>Valor textual en binario cifrado/descifrado</returns>
        protected byte[] ApplyTransform(byte[] datos, ICryptoTransform transform)
        {
            var memoria = new System.IO.MemoryStream();
            // The final padded block is written into memoria only when the CryptoStream is
            // disposed at the end of the using block, so ToArray must come after it;
            // MemoryStream.ToArray still works once the stream is closed.
            using (CryptoStream flujoCifrado = new CryptoStream(memoria, transform, CryptoStreamMode.Write))
            {
                flujoCifrado.Write(datos, 0, datos.Length);
            }
            return memoria.ToArray();
        }

        #endregion
    }
