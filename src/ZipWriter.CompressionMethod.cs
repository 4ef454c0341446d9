    public sealed partial class ZipWriter
    {
        /// <summary>
        /// Métodos de compresión (códigos del formato ZIP).
        /// </summary>
        public enum CompressionMethod
        {
            Store = 0,
            Deflate = 8
        }
    }
