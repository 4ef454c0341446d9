/*
 * Writes and reads ZIP archives over a single seekable stream, storing or deflating each entry
 * behind a local header whose CRC and sizes are patched once the data is written. New entries are
 * kept in a list and reach the central directory only when Save runs, and Save also closes the
 * stream, so it (or Dispose) must be the last call. Opening an archive caches its central
 * directory and leaves the stream at it, so added entries overwrite the old directory and Save
 * writes the cached copy back ahead of the new records. Removing entries rebuilds the whole
 * archive through temporary files.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

    /// <summary>
    /// Implementación de un ZipFile.
    /// </summary>
    public sealed partial class ZipWriter : IDisposable
    {
        #region Variables privadas
        /// <summary>
        /// Nombre del archivo ZIP.
        /// </summary>
        private String fileName;

        /// <summary>
        /// Flujo de Datos.
        /// </summary>
        private Stream stream;

        /// <summary>
        /// Directorio central leído del archivo.
        /// </summary>
        private Byte[] centralDirectory;

        /// <summary>
        /// Número de entradas.
        /// </summary>
        private UInt16 existingEntries;

        /// <summary>
        /// Método de acceso.
        /// </summary>
        private FileAccess access;

        /// <summary>
        /// Tabla CRC.
        /// </summary>
        private static UInt32[] crcTable = null;

        /// <summary>
        /// Code page 437 encodes names and comments whenever the UTF-8 flag is off, both when
        /// writing and when parsing.
        /// </summary>
        private static Encoding defaultEncoding = Encoding.GetEncoding(437);
        #endregion

        #region Propiedades
        /// <summary>
        /// Define el tipo de codificación a usar para los nombres de los archivos durante la inserción.
        /// </summary>
        public Boolean UseUtf8Names = true;

        /// <summary>
        /// Evita volver a guardar sin comprimir cuando la compresión aumenta el tamaño.
        /// </summary>
        public Boolean DisableCompressionRetry;
        #endregion

        #region Campos
        /// <summary>
        /// Entradas.
        /// </summary>
        private List<ZipEntry> entries = new List<ZipEntry>();

        /// <summary>
        /// Comentario del archivo.
        /// </summary>
        private String comment = String.Empty;
        #endregion

        #region Contructor estático
        /// <summary>
        /// Builds the 256-entry table for the reflected CRC-32 polynomial 0xEDB88320: each byte
        /// value is shifted right eight times, and the polynomial is XORed in whenever a 1 bit
        /// falls off. Example: for i = 128 the set bit reaches bit 0 after seven shifts, so the
        /// eighth step gives table[128] = 0xEDB88320.
        /// </summary>
        static ZipWriter()
        {
            ZipWriter.crcTable = null;

            // Codificación por defecto de los nombres.
            ZipWriter.defaultEncoding = Encoding.GetEncoding(437);

            // Rellena la tabla CRC.
            ZipWriter.crcTable = new UInt32[256];
            for (Int32 i = 0; i < ZipWriter.crcTable.Length; i++)
            {
                UInt32 crc = (UInt32)i;
                for (Int32 j = 0; j < 8; j++)
                    if ((crc & 1) != 0)
                    {
                        crc = 0xEDB88320 ^ (crc >> 1);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                ZipWriter.crcTable[i] = crc;
            }
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// Creates a new Zip file.
        /// </summary>
        /// <param name="filename">The full path and name to store the ZipFile at.</param>
        /// <param name="comment">The comment for the entire zip archive.</param>
        /// <returns>A new ZipFile instance.</returns>
        public static ZipWriter Create(String filename, String comment)
        {
            // Create the new object.
            ZipWriter zip = ZipWriter.Create(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), comment);
            // FileMode.Create truncates any existing file; fileName is recorded because
            // RemoveEntries copies the rebuilt archive over it and reopens it.
            zip.comment = comment;
            zip.fileName = filename;
            return zip;
        }

        /// <summary>
        /// A created writer has no cached directory and no existing entries, so entries start at
        /// the stream's current position; Save later disposes the caller's stream.
        /// </summary>
        public static ZipWriter Create(Stream stream, String comment)
        {
            // Create the new object.
            return new ZipWriter() { comment = comment, stream = stream, access = FileAccess.Write };
        }

        /// <summary>
        /// Read opens the file read-only, while Write or ReadWrite both open it ReadWrite, because
        /// LocateCentralDirectory reads the file in every mode.
        /// </summary>
        public static ZipWriter Open(String filename, FileAccess access)
        {
            // Create the new object.
            ZipWriter zip = ZipWriter.Open(new FileStream(filename, FileMode.Open, access == FileAccess.Read ?
                FileAccess.Read : FileAccess.ReadWrite), access);
            zip.fileName = filename;
            return zip;
        }

        public static ZipWriter Open(Stream stream, FileAccess access)
        {
            // Ensures that the Stream can be written to if the caller says the ZipFile should support writing.
            if ((!stream.CanSeek) && (access != FileAccess.Read))
                throw new InvalidOperationException("No se puede escribir un flujo que referencia a algo, tales como INTERNET.");

            // Create the object.
            ZipWriter zip = new ZipWriter();
            zip.stream = stream;
            zip.access = access;

            // On success the stream sits at the old central directory's offset, where the first
            // added entry will be written; a missing or inconsistent end record throws
            // InvalidDataException.
            if (!zip.LocateCentralDirectory())
                throw new InvalidDataException();

            return zip;
        }

        /// <summary>
        /// Adds a File to a Zip file archive.
        /// </summary>
        /// <param name="compression">The type of compression to use.</param>
        /// <param name="file">The file to add.</param>
        /// <param name="filename">Filename and path as desired in the resulting Zip file.</param>
        /// <param name="comment">Comentario del archivo.</param>
        public void AddFile(CompressionMethod compression, String file, String filename, String comment)
        {
            if (access == FileAccess.Read)
                throw new InvalidOperationException("Escritura no soportada con esta operación (falta ReadWrite o Write al abrir el archivo).");

            // The file's last write time becomes the entry's stored time, and ExtractFile sets it
            // back on extraction, so a rebuild keeps it.
            FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
            this.AddStream(compression, filename, fileStream, File.GetLastWriteTime(file), comment);
            fileStream.Close();
        }

        /// <summary>
        /// Adds a File to this Zip file archive.
        /// </summary>
        /// <param name="compression">The type of compression to use.</param>
        /// <param name="filename">Filename and path as desired in the resulting Zip file.</param>
        /// <param name="file">File to add.</param>
        /// <param name="modified">Fecha de modificación.</param>
        /// <param name="comment">Comentario del archivo.</param>
        public void AddStream(CompressionMethod compression, String filename, Stream file, DateTime modified, String comment)
        {
            if (access == FileAccess.Read)
                throw new InvalidOperationException("Escritura no soportada con esta operación (falta ReadWrite o Write al abrir el archivo).");

            // Remove relative path indicators.
            String strFilename = NormalizePath(filename);

            // HeaderOffset is the current position cut to 32 bits, as the ZIP fields hold it; CRC
            // and sizes start at zero and are filled in by WriteFileData.
            ZipEntry entry = new ZipEntry
            {
                Method = compression,
                UseUtf8 = UseUtf8Names,
                Name = strFilename,
                UncompressedSize = 0,
                CompressedSize = 0,
                HeaderOffset = (UInt32)stream.Position,
                DataOffset = 0,
                LocalHeaderSize = 0,
                Crc32 = 0,
                ModifiedTime = modified,
                Comment = comment == null ? String.Empty : comment,
            };

            // Write local header.
            WriteLocalHeader(ref entry);
            // Data begins right after the local header; with a 7-byte name that is HeaderOffset +
            // 37.
            entry.DataOffset = (UInt32)stream.Position;
            // Write file to zip (store)
            this.WriteFileData(ref entry, file);
            // The source stream is closed here whoever owns it, so it cannot be reused after this
            // call.
            file.Close();
            // Actualiza la cabecera local con el CRC y los tamaños.
            UpdateLocalHeader(ref entry);

            // entry is a struct, so the list keeps this copy with its patched CRC, its sizes and
            // possibly the Store method chosen by the retry.
            this.entries.Add(entry);
        }

        /// <summary>
        /// Fecha la referencia al archivo.
        /// </summary>
        public void Save()
        {
            // A writer already saved has no stream left, and there is nothing more to write.
            if (access != FileAccess.Read && stream != null)
            {
                // Write new central directory entry
                UInt32 iOffsetOfCentralDir = (UInt32)stream.Position;
                // Only the new records are counted here; the cached directory's length is added
                // when the end record is written. Example: a 100-byte cached directory plus new
                // entries with 5-byte and 7-byte names and no comments gives 51 + 53 + 100 = 204.
                UInt32 iSizeOfCentralDir = 0;
                if (centralDirectory != null)
                    stream.Write(centralDirectory, 0, centralDirectory.Length);

                for (int i = 0; i < entries.Count; i++)
                {
                    Int64 pos = stream.Position;
                    WriteCentralDirectoryEntry(entries[i]);
                    iSizeOfCentralDir += (UInt32)(stream.Position - pos);
                }

                //Escribe el Archivo a Disco
               if (centralDirectory != null)
                    WriteEndOfCentralDirectory((UInt32)(iSizeOfCentralDir + (centralDirectory.Length)), iOffsetOfCentralDir);
               else
                   WriteEndOfCentralDirectory(iSizeOfCentralDir, iOffsetOfCentralDir);
            }

            // Close.
            if (stream != null)
            {
                // After this the writer has no stream, so adds and extractions can no longer run
                // and a second Save does nothing.
                stream.Flush();
                stream.Dispose();
                stream = null;
            }
        }

        /// <summary>
        /// Only the entries present when the archive was opened are returned, because it parses the
        /// cached bytes and not the new list; a created archive throws.
        /// </summary>
        public List<ZipEntry> ReadCentralDirectory()
        {
            if (centralDirectory == null)
                throw new InvalidOperationException("El archivo ZIP actual no dispone de ningún directorio.");

            // Recorre el directorio central y obtiene cada una de sus entradas.
            Int32 iBase = 0;
            List<ZipEntry> lstZipEntries = new List<ZipEntry>();
            // Encontra la entrada en Central Directory
            while (iBase < centralDirectory.Length)
            {

                // Checks the central header signature.
                if (BitConverter.ToUInt32(centralDirectory, iBase) != 0x02014B50)
                    break;

                // Gets the entry.
                Boolean unicode = (BitConverter.ToUInt16(centralDirectory, iBase + 8) & 0x800) != 0;
                // Offsets follow the 46-byte fixed central record: flags at 8 (bit 0x800 selects
                // UTF-8), method at 10, DOS time at 12, CRC at 16, sizes at 20 and 24, name, extra
                // and comment lengths at 28, 30 and 32, local header offset at 42, and the name
                // from 46.
                UInt16 iMethod = BitConverter.ToUInt16(centralDirectory, iBase + 10);
                UInt32 iSavedTime = BitConverter.ToUInt32(centralDirectory, iBase + 12);
                UInt32 iCRC32 = BitConverter.ToUInt32(centralDirectory, iBase + 16);
                UInt32 iCompressedSize = BitConverter.ToUInt32(centralDirectory, iBase + 20);
                UInt32 iOriginalSize = BitConverter.ToUInt32(centralDirectory, iBase + 24);

                UInt16 iFilenameLength = BitConverter.ToUInt16(centralDirectory, iBase + 28);
                UInt16 iExtraLength = BitConverter.ToUInt16(centralDirectory, iBase + 30);
                UInt16 iCommentLength = BitConverter.ToUInt16(centralDirectory, iBase + 32);
                UInt32 iOffsetLocalHeader = BitConverter.ToUInt32(centralDirectory, iBase + 42);
                // Example: a 9-byte name, no extra field and a 4-byte comment give 46 + 9 + 0 + 4
                // = 59, which is also the step to the next record.
                UInt32 iFileSize = (UInt32)(46 + iFilenameLength + iExtraLength + iCommentLength);

                Encoding encoder = unicode ? Encoding.UTF8 : ZipWriter.defaultEncoding;
                ZipEntry ze = new ZipEntry
                {
                    Method = (CompressionMethod)iMethod,
                    Name = encoder.GetString(centralDirectory, iBase + 46, iFilenameLength),
                    DataOffset = GetDataOffset(iOffsetLocalHeader),
                    UncompressedSize = iOriginalSize,
                    CompressedSize = iCompressedSize,
                    HeaderOffset = iOffsetLocalHeader,
                    LocalHeaderSize = iFileSize,
                    Crc32 = iCRC32,
                    ModifiedTime = FromDosTime(iSavedTime),
                    UseUtf8 = unicode,
                };

                // Comment stays null when the record has none; AddStream turns null back into an
                // empty string if the entry is added again.
                if (iCommentLength > 0)
                    ze.Comment = encoder.GetString(centralDirectory, iBase + 46 + iFilenameLength + iExtraLength, iCommentLength);

                // Añade la referencia del archivo a la lista.
                lstZipEntries.Add(ze);

                // Incrementa a la próxima entrada.
                iBase += 46 + iFilenameLength + iExtraLength + iCommentLength;
            }

            // Devuelve todas las entradas.
            return lstZipEntries;
        }

        /// <summary>
        /// Lee un archivo dentro del archivo ZIP y lo guarda en la ruta indicada.
        /// </summary>
        /// <param name="entrada">Entrada.</param>
        /// <param name="ruta">Ruta donde escribir el archivo temporal; tiene que haber privilegios suficientes.</param>
        /// <returns>Indica si se ha extraído el archivo.</returns>
        public Boolean ExtractFile(ZipEntry entrada, String ruta)
        {
            String directorio = Path.GetDirectoryName(ruta);

            // Crea el directorio si no existe.
            if (!Directory.Exists(directorio))
                Directory.CreateDirectory(directorio);

            // Si no existe el archivo, éste se compone de los datos comprimidos.
            if (!Directory.Exists(ruta))
            {
                // Nothing is written when ruta names an existing directory, and true is returned;
                // an existing file at ruta is replaced because of FileMode.Create.
                Boolean resultado;
                using (Stream salida = new FileStream(ruta, FileMode.Create, FileAccess.Write))
                    resultado = this.ExtractToStream(entrada, salida);

                // The times are set after the using block has closed the file, so no later write
                // changes them; both get the entry's two-second-precision time.
                File.SetCreationTime(ruta, entrada.ModifiedTime);
                File.SetLastWriteTime(ruta, entrada.ModifiedTime);

                // When this is false, the file at ruta still exists and may be empty or partial.
                return resultado;
            }

            return true;
        }

        /// <summary>
        /// Lee un archivo dentro del archivo ZIP y lo vuelca a un stream.
        /// </summary>
        /// <param name="entrada">Entrada.</param>
        /// <param name="stm">Flujo de salida.</param>
        public Boolean ExtractToStream(ZipEntry entrada, Stream stm)
        {
            // Comprueba si se puede escribir en el stream.
            if (!stm.CanWrite)
                throw new InvalidOperationException("No se puede escribir en el stream.");

            // Leaves the stream where it was, which is where the next entry is written.
            Int64 posicion = stream.Position;
            try
            {
                // Asigna los obtejos base.
                Byte[] firma = new Byte[4];
                // The local header signature is checked at HeaderOffset before any data is read.
                stream.Seek(entrada.HeaderOffset, SeekOrigin.Begin);
                stream.Read(firma, 0, 4);

                // Comprueba la firma de cabecera local.
                Int32 valorFirma = BitConverter.ToInt32(firma, 0);
                // Read little-endian, 0x04034B50 is the bytes 80, 75, 3, 4 that WriteLocalHeader
                // writes first.
                if (valorFirma != 0x04034B50)
                    return false;

                // Determina el método de compresión.
                Stream entradaDatos = null;

                // Stored data is read straight from the archive stream, and deflated data through
                // a DeflateStream that leaves the archive open when disposed; any other method
                // returns false.
                if (entrada.Method == CompressionMethod.Store)
                    entradaDatos = stream;
                else
                    if (entrada.Method == CompressionMethod.Deflate)
                        entradaDatos = new DeflateStream(stream, CompressionMode.Decompress, true);
                    else
                        return false;

                // Prepara la lectura del stream.
                Byte[] buffer = new Byte[16384];
                // Seeking after creating the DeflateStream works because it pulls bytes from the
                // archive only when Read is called.
                this.stream.Seek(entrada.DataOffset, SeekOrigin.Begin);

                // Lee del stream.
                UInt32 uLength = entrada.UncompressedSize;
                // Exactly UncompressedSize bytes are copied. Example: 40000 bytes with the
                // 16384-byte buffer take reads of 16384, 16384 and 7232.
                while (uLength > 0)
                {
                    Int32 iSize = entradaDatos.Read(buffer, 0, (Int32)Math.Min(uLength, buffer.Length));
                    // The archive ends before the entry does.
                    if (iSize == 0)
                        return false;

                    // Escribe en el stream destino.
                    stm.Write(buffer, 0, iSize);
                    uLength -= (UInt32)iSize;
                }
                stm.Flush();

                // Libera el recurso.
                if (entrada.Method == CompressionMethod.Deflate)
                    entradaDatos.Dispose();

                return true;
            }
            finally
            {
                stream.Position = posicion;
            }
        }

        /// <summary>
        /// Deletes files from Zip archive.
        /// </summary>
        /// <param name="zip">The Zip archive.</param>
        /// <param name="files">The files to delete.</param>
        public static Boolean RemoveEntries(ref ZipWriter zip, List<ZipEntry> files)
        {
            // Only a file-backed archive can be rebuilt, since the result is copied over
            // zip.fileName.
            if (!(zip.stream is FileStream))
                throw new InvalidOperationException("La fuente de datos no es un archivo.");

            /***************************************************************
            * No es posible eliminar un archivo de un ZIP.
            * Este método, genera un nuevo ZIP temporal, copiando las
            * entradas no seleccionadas y al final, lo sustituye por el original.
            ***************************************************************/

            List<ZipEntry> allEntries = zip.ReadCentralDirectory();
            // GetTempFileName creates both files empty; tempFile is reused, and each extraction
            // overwrites it.
            String tempZip = Path.GetTempFileName();
            String tempFile = Path.GetTempFileName();
            try
            {
                // The rebuilt archive gets an empty archive comment, so the original one is not
                // carried over.
                ZipWriter newZip = ZipWriter.Create(tempZip, "");
                foreach (ZipEntry entry in allEntries)
                {
                    // files.Contains compares ZipEntry structs field by field, so the entries to
                    // drop must be unchanged values from ReadCentralDirectory. Entries that fail
                    // to extract are left out without notice, and kept ones are recompressed with
                    // their old method.
                    if (!files.Contains(entry) && zip.ExtractFile(entry, tempFile))
                        newZip.AddFile(entry.Method, tempFile, entry.Name, entry.Comment);
                }
                // The original must be closed before File.Copy can overwrite it; on a writable
                // original, Save first rewrites its directory.
                zip.Save();
                newZip.Save();

                // Overwritten in one step, so that a failure leaves the original in place.
                File.Copy(tempZip, zip.fileName, true);

                // Vuelve abrir el archivo.
                zip = Open(zip.fileName, zip.access);

                // zip now refers to a new writer over the rebuilt file, opened with the old access
                // mode.
                return true;
            }
            catch
            {
                // Any exception becomes false; if it came after zip.Save, the caller's writer is
                // already closed.
                return false;
            }
            finally
            {
                if (File.Exists(tempZip))
                    File.Delete(tempZip);
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Obtiene el desplazamiento a los datos del archivo.
        /// </summary>
        /// <param name="apuntador">Posición de la cabecera del archivo.</param>
        /// <returns>El desplazamiento a los datos.</returns>
        private UInt32 GetDataOffset(UInt32 apuntador)
        {
            // A local header is 30 fixed bytes followed by the name and the extra field, whose
            // lengths sit at offsets 26 and 28. Example: a header at 1000 with a 10-byte name and
            // no extra field gives 1040.
            Byte[] by = new Byte[2];
            Int64 posicion = stream.Position;

            stream.Seek(apuntador + 26, SeekOrigin.Begin);
            stream.Read(by, 0, 2);
            UInt16 iFileNameLength = BitConverter.ToUInt16(by, 0);

            stream.Read(by, 0, 2);
            UInt16 iExtraLength = BitConverter.ToUInt16(by, 0);
            // The position is restored so that parsing does not move where the next entry would be
            // written.
            stream.Position = posicion;

            return (UInt32)(30 + iFileNameLength + iExtraLength + (Int64)apuntador);
        }

        /// <summary>
        /// Lays out the 30-byte local header: signature and version, flags at 6 (2048 is bit 0x800,
        /// the UTF-8 flag that ReadCentralDirectory checks), method at 8, DOS time at 10, twelve
        /// zero bytes at 14 for the CRC and both sizes, name length at 26, extra length at 28, then
        /// the name.
        /// </summary>
        private void WriteLocalHeader(ref ZipEntry entrada)
        {
            // Copia la posición actual del flujo.
            Int64 iPos = stream.Position;

            // Prepara los datos.
            Encoding encoder = entrada.UseUtf8 ? Encoding.UTF8 : ZipWriter.defaultEncoding;
            // The length field takes the name's byte count, not its character count; in UTF-8,
            // "año" is 4 bytes.
            Byte[] encodedFilename = encoder.GetBytes(entrada.Name);
            {
                // PKZip file header
                stream.Write(new Byte[] { 80, 75, 3, 4, 20, 0 }, 0, 6);

                // Escribe el estado de codificación.
                stream.Write(BitConverter.GetBytes((UInt16)(entrada.UseUtf8 ? 2048 : 0)), 0, 2);

                // Escribe el método de compresión.
                stream.Write(BitConverter.GetBytes((UInt16)entrada.Method), 0, 2);

                // Escribe la fecha y la hora de los tick de NTFS.
                stream.Write(BitConverter.GetBytes(this.ToDosTime(entrada.ModifiedTime)), 0, 4);

                // Reemplaza las cabeceras.
                stream.Write(new Byte[12], 0, 12);

                // Tamaño del nombre.
                stream.Write(BitConverter.GetBytes((UInt16)encodedFilename.Length), 0, 2);

                // Longitud extra.
                stream.Write(BitConverter.GetBytes((UInt16)0), 0, 2);

                // Escribe los datos.
                stream.Write(encodedFilename, 0, encodedFilename.Length);
            }

            entrada.LocalHeaderSize = (UInt32)(stream.Position - iPos);
        }

        /// <summary>
        /// Writes a 46-byte fixed record plus the name and comment, at the same offsets
        /// ReadCentralDirectory reads back, with no extra field.
        /// </summary>
        private void WriteCentralDirectoryEntry(ZipEntry entrada)
        {
            // Convierte los datos al formato ANSI o UTF8 requerido.
            Encoding encoder = entrada.UseUtf8 ? Encoding.UTF8 : ZipWriter.defaultEncoding;
            Byte[] encodedFilename = encoder.GetBytes(entrada.Name);
            // Comment must not be null here; entries built by AddStream always carry at least an
            // empty string.
            Byte[] encodedComment = encoder.GetBytes(entrada.Comment);
            {

                // Escribe las cabeceras PKZIP
                stream.Write(new Byte[] { 80, 75, 1, 2, 23, 11, 20, 0 }, 0, 8);

                // Escribe el estado de codificación.
                stream.Write(BitConverter.GetBytes((UInt16)(entrada.UseUtf8 ? 2048 : 0)), 0, 2);

                // Escribe el método de compresión.
                stream.Write(BitConverter.GetBytes((UInt16)(entrada.Method)), 0, 2);

                // Escribe la fecha y hora de los tick de NTFS.
                stream.Write(BitConverter.GetBytes(this.ToDosTime(entrada.ModifiedTime)), 0, 4);

                // Escribe el CRC32
                stream.Write(BitConverter.GetBytes(entrada.Crc32), 0, 4);

                // Escribe el tamaño comprimido.
                stream.Write(BitConverter.GetBytes(entrada.CompressedSize), 0, 4);

                // Escribe el tamaño original.
                stream.Write(BitConverter.GetBytes(entrada.UncompressedSize), 0, 4);

                // Tamaño del nombre de archivo.
                stream.Write(BitConverter.GetBytes((UInt16)encodedFilename.Length), 0, 2);

                // Longitud extra.
                stream.Write(BitConverter.GetBytes((UInt16)0), 0, 2);

                // Tamaño del comentario.
                stream.Write(BitConverter.GetBytes((UInt16)encodedComment.Length), 0, 2);

                // Disk start
                stream.Write(BitConverter.GetBytes((UInt16)0), 0, 2);

                // Archivos internos.
                stream.Write(BitConverter.GetBytes((UInt16)0), 0, 2);

                // Archivos externos.
                stream.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
                // This value and the zero written before it fill bytes 38 to 41, just ahead of the
                // local header offset at 42.
                stream.Write(BitConverter.GetBytes((UInt16)0x8080), 0, 2);

                // Posición de la cabecera.
                stream.Write(BitConverter.GetBytes(entrada.HeaderOffset), 0, 4);

                // Escribe los datos.
                stream.Write(encodedFilename, 0, encodedFilename.Length);
                stream.Write(encodedComment, 0, encodedComment.Length);
            }
        }

        /// <summary>
        /// Writes the 22-byte fixed end record that LocateCentralDirectory looks for: signature,
        /// two zero disk numbers, the entry count twice, directory size, directory offset and
        /// comment length, then the comment. The count is cut to 16 bits, so 65536 entries would be
        /// written as 0.
        /// </summary>
        private void WriteEndOfCentralDirectory(UInt32 centralDirSize, UInt32 centralDirOffset)
        {
            //Escribe las cabeceras PKZIP.
            Byte[] encodedComment =
                (this.UseUtf8Names ? Encoding.UTF8 : ZipWriter.defaultEncoding).GetBytes(this.comment);
            {
                stream.Write(new Byte[] { 80, 75, 5, 6, 0, 0, 0, 0 }, 0, 8);

                // Número de entradas.
                stream.Write(BitConverter.GetBytes((UInt16)(this.entries.Count + this.existingEntries)), 0, 2);

                // Número de entradas.
                stream.Write(BitConverter.GetBytes((UInt16)(this.entries.Count + this.existingEntries)), 0, 2);

                // Tamaño del directorio central.
                stream.Write(BitConverter.GetBytes(centralDirSize), 0, 4);

                // Desplazamiento de la cabecera.
                stream.Write(BitConverter.GetBytes(centralDirOffset), 0, 4);

                // Longitud del comentario.
                stream.Write(BitConverter.GetBytes((UInt16)(encodedComment.Length)), 0, 2);

                // Comentario.
                stream.Write(encodedComment, 0, encodedComment.Length);
            }
        }
		
		/// <summary>
		/// Copies the source into the archive, through a DeflateStream when compressing, computes
		/// CRC-32 over the uncompressed bytes, and measures the compressed size as how far the
		/// archive stream moved.
		/// </summary>
		private void WriteFileData(ref ZipEntry entrada, Stream origen)
        {
            Byte[] buffer = new Byte[16384];
            {
                Stream salida = null;
                UInt32 i;
                UInt32 totalLeido = 0;

                long iPos = stream.Position;
                // The source start is kept so that the retry can read the same bytes again.
                long sourcePosition = origen.Position;

                if (entrada.Method == CompressionMethod.Store)
                    salida = stream;
                else
                    salida = new DeflateStream(stream, CompressionMode.Compress, true);

                // Envía el comando de CRC32
                entrada.Crc32 = 0xFFFFFFFF;

                Int32 iSize;
                do
                {
                    // Lee del archivo origen.
                    iSize = origen.Read(buffer, 0, buffer.Length);
                    totalLeido += (UInt32)iSize;

                    // Each byte updates the register through the table: the low byte of CRC XOR
                    // data picks the entry, which is XORed with the register shifted right 8; the
                    // register starts at 0xFFFFFFFF and is inverted at the end.
                    if (iSize > 0)
                    {
                        // Escribe en el archivo destino.
                        salida.Write(buffer, 0, iSize);

                        // Calcula el CRC32 (tabla CRC independiente del método de compresión).
                        for (i = 0; i < iSize; i++)
                            entrada.Crc32 = crcTable[(entrada.Crc32 ^ buffer[i]) & 0xFF] ^ (entrada.Crc32 >> 8);
                    }
                } while (iSize > 0);

                salida.Flush();

                // Deflate must be disposed, not only flushed, before measuring; otherwise its
                // final block would not yet be in the archive and CompressedSize would come out
                // short.
                if (entrada.Method == CompressionMethod.Deflate)
                    salida.Dispose();

                entrada.Crc32 ^= 0xFFFFFFFF;

                entrada.UncompressedSize = totalLeido;
                // CompressedSize is the number of bytes this call added. With Deflate, retries
                // enabled and a seekable source, output larger than the input is discarded: for
                // example, 10 bytes that come out as 12 are cut off with SetLength and written
                // again as 10 stored bytes.
                entrada.CompressedSize = (UInt32)(stream.Position - iPos);

                // Si está comprimido es más grande, guarda los datos sin comprimir.
                if ((entrada.Method == CompressionMethod.Deflate) && (!DisableCompressionRetry) && (origen.CanSeek) && (entrada.CompressedSize > entrada.UncompressedSize))
                {
                    // Establece la compresión a NONE.
                    entrada.Method = CompressionMethod.Store;

                    // Restablece la posición del stream y posteriormente copia los datos
                    stream.Position = iPos;
                    stream.SetLength(iPos);
                    origen.Position = sourcePosition;
                    // The recursive call runs with Store, so it cannot retry again; it recomputes
                    // CRC and sizes from scratch, and UpdateLocalHeader later patches the method
                    // field to match.
                    this.WriteFileData(ref entrada, origen);
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Convierte la clase DateTime en MS-DOS.
        /// </summary>
        private UInt32 ToDosTime(DateTime date)
        {
            // Packs halved seconds into bits 0-4, minute into 5-10, hour into 11-15, day into
            // 16-20, month into 21-24 and years since 1980 into 25-31. Example: 10:30:21 gives 10
            // + (30<<5) + (10<<11) = 10 + 960 + 20480 = 21450 in the low 16 bits.
            return (UInt32)(((date.Second / 2) |
                (date.Minute << 5) |
                (date.Hour << 11) |
                (date.Day << 16) |
                (date.Month << 21) |
                ((date.Year - 1980) << 25)));

        }

        /// <summary>
        /// Converts the MS-DOS time into an instance of a DateTime.
        /// </summary>
        private DateTime FromDosTime(UInt32 dt)
        {
            return new DateTime((Int32)((dt >> 25) + 1980),
                (Int32)(dt >> 21) & 15,
                (Int32)(dt >> 16) & 31,
                (Int32)(dt >> 11) & 31,
                (Int32)(dt >> 5) & 63,
                ((Int32)dt & 31) * 2);
        }

        /// <summary>
        /// Fills in the fields WriteLocalHeader left as zeros: the method at +8, which may have
        /// changed to Store, then the CRC at +14, directly followed by the compressed and
        /// uncompressed sizes. It then returns to the end of the data, where the next entry goes.
        /// </summary>
        private void UpdateLocalHeader(ref ZipEntry entrada)
        {
            Int64 iPos = stream.Position;

            // Escribe el método de compresión.
            stream.Position = entrada.HeaderOffset + 8;
            stream.Write(BitConverter.GetBytes((UInt16)entrada.Method), 0, 2);

            // Escribe el CRC32.
            stream.Position = entrada.HeaderOffset + 14;
            stream.Write(BitConverter.GetBytes(entrada.Crc32), 0, 4);

            // Tamaño comprimido.
            stream.Write(BitConverter.GetBytes(entrada.CompressedSize), 0, 4);

            // Tamaño original.
            stream.Write(BitConverter.GetBytes(entrada.UncompressedSize), 0, 4);

            // Restablece la posición del flujo.
            stream.Position = iPos;
        }

        /// <summary>
        /// Reemplaza cualquier respesentación de rutas y asegura que las rutas son compatibles 
        /// con el formato estándar de Zip.
        /// </summary>
        private String NormalizePath(string ruta)
        {
            // Reemplaza las barras por barras de separación.
            string normalizada = ruta.Replace('\\', '/');

            // Comprueba si el dispositivo está en la ruta.
            Int32 posicion = normalizada.IndexOf(':');
            // Everything up to and including the first colon is dropped, then leading and trailing
            // slashes. Example: C:\dir\a.txt becomes C:/dir/a.txt, then /dir/a.txt, then
            // dir/a.txt.
            if (posicion >= 0)
                normalizada = normalizada.Remove(0, posicion + 1);

            // Eliminas las barras iniciales.
            return (normalizada.Trim(new Char[] { '/' }));
        }

        private Boolean LocateCentralDirectory()
        {
            // Encuentra el directorio central y el final del
            // Archivo.
            Int32 centralDirSize;
            UInt32 iCentralDirOffset;
            UInt16 iRecordsOnDisk;
            UInt16 iCommentSize;

            // Asegura que el archivo es suficientemente grande para ser un archivo ZIP
            if (stream.Length < 22)
                return false;
            try
            {
                // Comienza a 17 bytes contando desde el final, éste es el byte más bajo que
                // Ha empezado siendo la longitud mínima del tamaño del comentario.
                stream.Seek(-17, SeekOrigin.End);
                // br is never disposed, since disposing a BinaryReader closes the stream it reads,
                // and the writer keeps using that stream.
                BinaryReader br = new BinaryReader(stream);
                // Seeking to -17 and then back 5 makes the first read start at Length - 22, where
                // an end record with no comment begins; each later pass lands one byte earlier,
                // because reading the signature moves forward 4. Example: with a 3-byte archive
                // comment the record is found on the fourth read, at Length - 25.
                do
                {
                    // Mueve hacia atrás
                    stream.Seek(-5, SeekOrigin.Current);

                    // Leé el siguiente elemento.
                    UInt32 sig = br.ReadUInt32();

                    // ¡Lo encontré!
                    if (sig == 0x06054b50)
                    {
                        // Se salta el número de discos
                        stream.Seek(6, SeekOrigin.Current);

                        // Lee la información final del directorio central.
                        iRecordsOnDisk = br.ReadUInt16();
                        // The 6 bytes skipped after the signature are the two disk numbers and the
                        // per-disk count, so the value read into iRecordsOnDisk is the total entry
                        // count.
                        centralDirSize = br.ReadInt32();
                        iCentralDirOffset = br.ReadUInt32();
                        // After the comment length, Position is the record start + 22, so the
                        // comment must run exactly to the end of the stream; a mismatch ends the
                        // search with false instead of scanning further back.
                        iCommentSize = br.ReadUInt16();

                        // Comprueba si el comentario es la extensión del archivo.
                        if (stream.Position + iCommentSize != stream.Length)
                            return false;

                        // Guarda la información del directorio central.
                        existingEntries = iRecordsOnDisk;
                        // A negative size read into the Int32 makes this allocation throw, which
                        // the catch below turns into false.
                        centralDirectory = new Byte[centralDirSize];

                        // Cambia a directorio central de cabeceras.
                        stream.Seek(iCentralDirOffset, SeekOrigin.Begin);

                        // Vuelve a leer el directorio central.
                        stream.Read(centralDirectory, 0, centralDirSize);
                        // Seeking back leaves the stream where the first new entry will be
                        // written, over the old directory that Save restores from
                        // centralDirectory.
                        stream.Seek(iCentralDirOffset, SeekOrigin.Begin);

                        // Directorio central válido.
                        return true;
                    }
                } while (stream.Position > 0);
            }
            catch
            {
            }

            // Directorio central no encontrado.
            return false;
        }
        #endregion

        #region Métodos que implementa IDispose
        /// <summary>
        /// Libera los recursos que utiliza la clase.
        /// </summary>
        public void Dispose()
        {
            // Disposing saves: a writable archive gets its directory and end record written, then
            // the stream is closed.
            this.Save();
        }
        #endregion

        #region Tipos
        /// <summary>
        /// Represents an entry in a Zip file.
        /// </summary>
        public struct ZipEntry
        {
            /// <summary>
            /// Gets or sets the method to use to compress the file.
            /// </summary>
            public CompressionMethod Method;

            /// <summary>
            /// Added entries are stored after NormalizePath; entries read from an archive keep the
            /// name as written there.
            /// </summary>
            public String Name;

            /// <summary>
            /// For stored data UncompressedSize and CompressedSize are equal, since the bytes are
            /// copied unchanged.
            /// </summary>
            public UInt32 UncompressedSize;

            public UInt32 CompressedSize;

            /// <summary>
            /// Offset of the entry's local header from the start of the archive stream;
            /// ExtractToStream checks the signature there.
            /// </summary>
            public UInt32 HeaderOffset;

            /// <summary>
            /// Posición de los datos del archivo.
            /// </summary>
            public UInt32 DataOffset;

            public UInt32 LocalHeaderSize;

            /// <summary>
            /// CRC-32 of the uncompressed bytes; while WriteFileData runs it holds the running
            /// register.
            /// </summary>
            public UInt32 Crc32;

            public DateTime ModifiedTime;

            /// <summary>
            /// Gets or sets the comment for the file.
            /// </summary>
            public String Comment;

            /// <summary>
            /// Picks UTF-8 or code page 437 for the name and comment, and sets bit 0x800 in the
            /// flags.
            /// </summary>
            public Boolean UseUtf8;

            public override string ToString()
            {
                return this.Name;
            }
        }

        #endregion

    }
