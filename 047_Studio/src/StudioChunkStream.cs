/*
 * Splits a stream into a fixed 16-byte first chunk and a second chunk holding everything after it.
 * Writing puts the two payloads back in that same order.
 */
using System.IO;

public static class StudioChunkStream
{
    public static (BinaryChunkFirst, BinaryChunkSecond) ReadChunks(Stream stream)
    {
        byte[] header = new byte[16];
        ReadFully(stream, header);
        // The body size comes from the stream's total length, so reading must begin at position 0
        // for the header plus body to cover the whole stream.
        byte[] body = new byte[stream.Length - 16];
        ReadFully(stream, body);
        return (new BinaryChunkFirst(header), new BinaryChunkSecond(body));
    }

    public static void WriteChunks(Stream stream, BinaryChunkFirst first, BinaryChunkSecond second)
    {
        stream.Write(first.Payload, 0, first.Payload.Length);
        stream.Write(second.Payload, 0, second.Payload.Length);
    }

    private static void ReadFully(Stream stream, byte[] buffer)
    {
        int offset = 0;
        while (offset < buffer.Length)
        {
            int read = stream.Read(buffer, offset, buffer.Length - offset);
            // Read returns zero at end of stream, so this check stops the loop. When the stream is
            // short, the rest of the buffer stays zero-filled.
            if (read <= 0)
            {
                break;
            }
            offset += read;
        }
    }
}
