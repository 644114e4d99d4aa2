/*
 * Checks BiometricManager and DB directly: that Initialize fails with no sensor image and sizes
 * the image buffer when one is present, that VerifyMatch accepts a slightly changed image of the
 * same finger and rejects another finger, and that DB.Decrypt reverses AES encryption under the
 * matching key.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using EnterpriseBiometricApp;
using Xunit;

namespace PELRANIA.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Initialize_SizesTheImageBufferFromTheReader_AndFailsWithNoReader()
        {
            // The sensor path is saved and the variable cleared so that Initialize sees no reader;
            // the finally block restores it for later tests.
            string sensor = Ui.Sensor;
            BiometricManager.Dispose();
            Environment.SetEnvironmentVariable("SGFPM_SENSOR_IMAGE", null);
            try
            {
                Assert.False(BiometricManager.Initialize());
                Assert.False(BiometricManager.IsReady);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SGFPM_SENSOR_IMAGE", sensor);
            }
            Assert.True(BiometricManager.Initialize());
            Assert.True(BiometricManager.IsReady);
            // The buffer holds one byte per pixel, width times height.
            Assert.Equal(BiometricManager.ImageWidth * BiometricManager.ImageHeight, BiometricManager.ImageBuffer.Length);
        }

        [Fact]
        public void VerifyMatch_TellsTheSameFingerFromAnother()
        {
            byte[] finger = Ui.Finger(11);
            Assert.True(BiometricManager.Initialize());
            // The same finger placed again never gives quite the same image.
            byte[] again = finger.Select((b, i) => (byte)Math.Max(0, Math.Min(255, b + i % 7 - 3))).ToArray();
            byte[] stored = Ui.Template(finger);
            Assert.True(BiometricManager.VerifyMatch(Ui.Template(again), stored));
            Assert.False(BiometricManager.VerifyMatch(Ui.Template(Ui.Finger(12)), stored));
        }

        [Fact]
        public void Decrypt_ReturnsTheTextEncryptedUnderTheKey_AndThrowsOnAWrongKey()
        {
            // A 32-byte key, bytes 1 to 32, and a 16-byte iv, both passed as Base64 as DB.Decrypt
            // expects.
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray(), iv = new byte[16];
            const string text = "Data Source=127.0.0.1,1433;Initial Catalog=BiometricDB";
            string cipher = Ui.Encrypt(text, Convert.ToBase64String(key), Convert.ToBase64String(iv));

            Assert.Equal(text, DB.Decrypt(cipher, Convert.ToBase64String(key), Convert.ToBase64String(iv)));
            string wrongKey = Convert.ToBase64String(key.Reverse().ToArray());
            // The reversed key decrypts to garbage padding; ThrowsAny also accepts subclasses of
            // CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => DB.Decrypt(cipher, wrongKey, Convert.ToBase64String(iv)));
        }
    }
}
