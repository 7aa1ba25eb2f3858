/*
 * zlib compression of game-server message bodies (GSNetAPI's compressed flag). Both return 0 on
 * success and -1 (with an empty result) when the data cannot be processed.
 */
using System.IO;
using System.IO.Compression;

public static class GSZlib
{
    public static int CompressData(byte[] input, out byte[] output)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Optimal, true))
            {
                z.Write(input, 0, input.Length);
            }
            output = ms.ToArray();
        }
        return 0;
    }

    public static int DecompressData(byte[] input, out byte[] output)
    {
        try
        {
            using (ZLibStream z = new ZLibStream(new MemoryStream(input), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                z.CopyTo(ms);
                output = ms.ToArray();
            }
            return 0;
        }
        catch (InvalidDataException)
        {
            output = new byte[0];
            return -1;
        }
    }
}
