/*
 * Checks ZipWriter by writing archives to memory or to a temporary file, reopening them, and
 * comparing each extracted entry with the bytes that went in. An archive is built with Create and
 * AddStream, and it is saved on Dispose or Save. It is read back with Open, with
 * ReadCentralDirectory for the entry list and ExtractToStream for each entry's data. The cases
 * cover deflate against store, short reads from the source, appending to an opened archive,
 * removing entries, and refusing input that is not an archive. One archive is also read by
 * System.IO.Compression.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

public class ZipWriterTests
{
    /// <summary>
    /// Each repeat adds 16 UTF-8 bytes. Text(2000) is therefore 32000 bytes of highly repetitive
    /// text that deflate shrinks well, and Text(10) is 160 bytes.
    /// </summary>
    private static byte[] Text(int repeats)
    {
        return Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("timestamp body; ", repeats)));
    }

    /// <summary>
    /// Fails the test when ExtractToStream reports failure, instead of returning partial bytes.
    /// </summary>
    private static byte[] Extract(ZipWriter zip, ZipWriter.ZipEntry entry)
    {
        MemoryStream output = new MemoryStream();
        Assert.True(zip.ExtractToStream(entry, output));
        return output.ToArray();
    }

    [Fact]
    public void DeflateEntryWrittenInMemoryOpensAgainWithTheSameBytes()
    {
        byte[] body = Text(2000);
        MemoryStream archive = new MemoryStream();
        using (ZipWriter zip = ZipWriter.Create(archive, string.Empty))
        {
            zip.AddStream(ZipWriter.CompressionMethod.Deflate, @"dir\body.txt", new MemoryStream(body), DateTime.Now, null);
            // Saved explicitly as well: leaving the using block must not save a second time.
            zip.Save();
        }
        byte[] bytes = archive.ToArray();
        // This holds only if the entry was really deflated: 32000 bytes of repeated text, plus the
        // headers, still come out far smaller.
        Assert.True(bytes.Length < body.Length);

        ZipWriter reopened = ZipWriter.Open(new MemoryStream(bytes), FileAccess.Read);
        ZipWriter.ZipEntry entry = Assert.Single(reopened.ReadCentralDirectory());
        // The backslash given to AddStream is written as the forward slash that the ZIP format
        // uses.
        Assert.Equal("dir/body.txt", entry.Name);
        Assert.Equal(ZipWriter.CompressionMethod.Deflate, entry.Method);
        Assert.Equal(body, Extract(reopened, entry));

        // Another reader of the format finds the same entry, with a matching checksum.
        using (ZipArchive other = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
        using (Stream data = other.GetEntry("dir/body.txt").Open())
        {
            MemoryStream copy = new MemoryStream();
            data.CopyTo(copy);
            Assert.Equal(body, copy.ToArray());
        }
    }

    [Fact]
    public void EntryReadFromAStreamThatGivesShortReadsIsCopiedWhole()
    {
        byte[] body = Text(3000);
        MemoryStream archive = new MemoryStream();
        using (ZipWriter zip = ZipWriter.Create(archive, string.Empty))
        {
            // The source is 48000 bytes handed out in reads of at most 1000 bytes. The copy must
            // keep reading until the source returns 0, rather than stopping at the first short
            // read.
            zip.AddStream(ZipWriter.CompressionMethod.Store, "body.txt", new ShortReadStream(body), DateTime.Now, null);
        }

        ZipWriter reopened = ZipWriter.Open(new MemoryStream(archive.ToArray()), FileAccess.Read);
        Assert.Equal(body, Extract(reopened, Assert.Single(reopened.ReadCentralDirectory())));
    }

    [Fact]
    public void EntryAddedAfterListingAndExtractingAnArchiveOpenedForWritingKeepsTheOthers()
    {
        MemoryStream archive = new MemoryStream();
        using (ZipWriter zip = ZipWriter.Create(archive, string.Empty))
        {
            zip.AddStream(ZipWriter.CompressionMethod.Store, "first.txt", new MemoryStream(Text(10)), DateTime.Now, null);
            zip.AddStream(ZipWriter.CompressionMethod.Store, "second.txt", new MemoryStream(Text(20)), DateTime.Now, null);
        }

        byte[] written = archive.ToArray();
        // A MemoryStream built over a byte array cannot grow. The archive is therefore copied into
        // an expandable stream that can take the appended entry.
        MemoryStream stream = new MemoryStream();
        stream.Write(written, 0, written.Length);
        using (ZipWriter zip = ZipWriter.Open(stream, FileAccess.ReadWrite))
        {
            // Reading the directory and extracting move the stream position first, and the later
            // add must still not write over the existing entries.
            Assert.Equal(Text(10), Extract(zip, zip.ReadCentralDirectory()[0]));
            zip.AddStream(ZipWriter.CompressionMethod.Deflate, "third.txt", new MemoryStream(Text(30)), DateTime.Now, null);
        }

        ZipWriter reopened = ZipWriter.Open(new MemoryStream(stream.ToArray()), FileAccess.Read);
        List<ZipWriter.ZipEntry> entries = reopened.ReadCentralDirectory();
        Assert.Equal(new[] { "first.txt", "second.txt", "third.txt" }, entries.Select(e => e.Name));
        for (int i = 0; i < entries.Count; i++)
        {
            // Entry i was written from Text(10 * (i + 1)), which gives 160, 320 and 480 bytes.
            Assert.Equal(Text(10 * (i + 1)), Extract(reopened, entries[i]));
        }
    }

    [Fact]
    public void DataThatDeflateWouldEnlargeIsStored()
    {
        byte[] noise = new byte[5000];
        // A fixed seed makes the random bytes repeatable. Random data does not compress, so
        // deflate output would be larger, and the writer is expected to keep the entry stored.
        new Random(7).NextBytes(noise);
        MemoryStream archive = new MemoryStream();
        using (ZipWriter zip = ZipWriter.Create(archive, string.Empty))
        {
            zip.AddStream(ZipWriter.CompressionMethod.Deflate, "noise.bin", new MemoryStream(noise), DateTime.Now, null);
        }

        ZipWriter reopened = ZipWriter.Open(new MemoryStream(archive.ToArray()), FileAccess.Read);
        ZipWriter.ZipEntry entry = Assert.Single(reopened.ReadCentralDirectory());
        Assert.Equal(ZipWriter.CompressionMethod.Store, entry.Method);
        Assert.Equal(noise, Extract(reopened, entry));
    }

    [Fact]
    public void RemoveEntriesDropsOneEntryOfAnArchiveFileAndKeepsTheOther()
    {
        string path = Path.GetTempFileName();
        try
        {
            using (ZipWriter zip = ZipWriter.Create(path, string.Empty))
            {
                zip.AddStream(ZipWriter.CompressionMethod.Deflate, "first.txt", new MemoryStream(Text(10)), DateTime.Now, null);
                zip.AddStream(ZipWriter.CompressionMethod.Deflate, "second.txt", new MemoryStream(Text(20)), DateTime.Now, null);
            }

            ZipWriter archive = ZipWriter.Open(path, FileAccess.Read);
            List<ZipWriter.ZipEntry> entries = archive.ReadCentralDirectory();
            // The archive is passed by ref so that RemoveEntries can hand back a different
            // ZipWriter. Everything after this reads from whatever archive now holds.
            Assert.True(ZipWriter.RemoveEntries(ref archive, entries.Where(e => e.Name == "first.txt").ToList()));

            ZipWriter.ZipEntry kept = Assert.Single(archive.ReadCentralDirectory());
            Assert.Equal("second.txt", kept.Name);
            Assert.Equal(Text(20), Extract(archive, kept));
            // Closed before the finally block so that the temporary file is not held open when it
            // is deleted.
            archive.Dispose();
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void OpenRefusesBytesThatAreNotAnArchive()
    {
        MemoryStream notZip = new MemoryStream(Encoding.ASCII.GetBytes("plain text, long enough to be searched for a directory"));
        Assert.Throws<InvalidDataException>(() => ZipWriter.Open(notZip, FileAccess.Read));
    }

    // Hands out at most 1000 bytes a read, as a network or decompression stream may.
    private sealed class ShortReadStream : MemoryStream
    {
        public ShortReadStream(byte[] data) : base(data)
        {
        }

        /// <summary>
        /// Caps each read at 1000 bytes while keeping the usual contract that a return of 0 means
        /// the end of the stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return base.Read(buffer, offset, Math.Min(count, 1000));
        }
    }
}
