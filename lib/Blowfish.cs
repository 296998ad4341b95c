/*
 * Blowfish block cipher (ECB, 64-bit blocks) on a buffer in place, as DT_EncryptionUtils uses it:
 * the key is given once, then whole 8-byte blocks of buffer[offset..offset+length) are enciphered
 * or deciphered. A trailing part shorter than a block is left as it is (the caller pads to 8).
 * The cipher itself is BouncyCastle's BlowfishEngine (NuGet package Portable.BouncyCastle).
 */
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

public class Blowfish
{
    private const int BLOCK_SIZE = 8;
    private byte[] key;

    public Blowfish(byte[] key)
    {
        this.key = key;
    }

    public void Encipher(byte[] buffer, int offset, int length)
    {
        Process(true, buffer, offset, length);
    }

    public void Decipher(byte[] buffer, int offset, int length)
    {
        Process(false, buffer, offset, length);
    }

    private void Process(bool encipher, byte[] buffer, int offset, int length)
    {
        BlowfishEngine engine = new BlowfishEngine();
        engine.Init(encipher, new KeyParameter(key));
        for (int pos = offset; pos + BLOCK_SIZE <= offset + length; pos += BLOCK_SIZE)
        {
            engine.ProcessBlock(buffer, pos, buffer, pos);
        }
    }
}
