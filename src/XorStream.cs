/*
 * Stream wrapper that XOR-masks each byte as it passes through. The mask comes from a fixed key
 * combined with the byte's absolute position. Every other member forwards to the wrapped stream.
 * Read and Write both use the base stream's current Position, so reading back at the same offsets
 * restores the bytes that were written. The base stream must therefore support getting Position.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
    private readonly int key;
    private Stream baseStream;
    public Stream GetBaseStream()
    {
        return this.baseStream;
    }
    private void SetBaseStream(Stream stream)
    {
        baseStream = stream;
    }
    public XorStream(Stream stream, int key)
    {
        SetBaseStream(stream);
        this.key = key;
    }
    public override bool CanRead
    {
        get
        {
            return this.GetBaseStream().CanRead;
        }
    }
    public override bool CanSeek
    {
        get
        {
            return this.GetBaseStream().CanSeek;
        }
    }
    public override bool CanWrite
    {
        get
        {
            return this.GetBaseStream().CanWrite;
        }
    }
    public override void Flush()
    {
        this.GetBaseStream().Flush();
    }
    public override long Length
    {
        get
        {
            return this.GetBaseStream().Length;
        }
    }
    public override long Position
    {
        get
        {
            return this.GetBaseStream().Position;
        }
        set
        {
            this.GetBaseStream().Position = value;
        }
    }
    private byte Transform(byte value, long position)
    {
        // The key is OR-ed with the 64-bit position and cut to its low byte. For example, key 0x10
        // at position 3 gives mask 0x13, and position 0x103 gives the same mask.
        byte mask = (byte)(this.key | position);
        return (byte)(value ^ mask);
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
        int i;
        // Encodes into a copy so the caller's buffer is left unchanged.
        byte[] encoded = new byte[count];
        Buffer.BlockCopy(buffer, offset, encoded, 0, count);
        // The position is captured before writing, because the base write advances it.
        long position = this.Position;
        for (i = 0; i < count; i++)
        {
            encoded[i] = this.Transform(encoded[i], position + i);
        }
        this.GetBaseStream().Write(encoded, 0, count);
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
        long position = this.Position;
        byte[] encoded = new byte[count];
        // Masks only the bytes actually read, each by its position before the read. A short read
        // leaves the rest of buffer untouched.
        int read = this.GetBaseStream().Read(encoded, 0, count);
        int i;
        for (i = 0; i < read; i++)
        {
            buffer[i + offset] = this.Transform(encoded[i], position + i);
        }
        return read;
    }
    public override long Seek(long offset, SeekOrigin origin)
    {
        return this.GetBaseStream().Seek(offset, origin);
    }
    public override void SetLength(long value)
    {
        this.GetBaseStream().SetLength(value);
    }
}
