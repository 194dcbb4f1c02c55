// Stand-in for the CSCore audio library: a plain capture device stand-in with the members that
// AudioDeviceCapture calls. This machine has no audio endpoints, so the enumerator lists none
// and a capture yields no data; WaveWriter writes a real PCM WAV file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CSCore.SoundIn;
using CSCore.Streams;

namespace CSCore
{
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class WaveFormat
    {
        private short encoding = 1;
        private short channels = 2;
        private int sampleRate = 44100;
        private int bytesPerSecond = 44100 * 4;
        private short blockAlign = 4;
        private short bitsPerSample = 16;
        private short extraSize;

        public int Channels { get { return channels; } }
        public int SampleRate { get { return sampleRate; } }
        public int BitsPerSample { get { return bitsPerSample; } }
        public int BlockAlign { get { return blockAlign; } }
        public int BytesPerSecond { get { return bytesPerSecond; } }

        public double BytesToMilliseconds(long bytes)
        {
            return bytes * 1000.0 / BytesPerSecond;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class WaveFormatExtensible : WaveFormat
    {
        private short validBitsPerSample;
        private int channelMask;
        private Guid subFormat;
    }

    public interface IWriteable
    {
        void Write(byte[] buffer, int offset, int count);
    }

    public interface IAudioSource : IDisposable
    {
        WaveFormat WaveFormat { get; }
    }

    public interface IWaveSource : IAudioSource
    {
        int Read(byte[] buffer, int offset, int count);
    }

    public interface ISampleSource : IAudioSource
    {
        int Read(float[] buffer, int offset, int count);
    }

    public static class FluentExtensions
    {
        /// <summary>
        /// Always assumes 16-bit PCM and ignores the source's format, unlike CSCore, which picks a
        /// converter by the source's encoding and bit depth.
        /// </summary>
        public static ISampleSource ToSampleSource(this IWaveSource source)
        {
            return new SampleSource(source);
        }

        public static IWaveSource ToWaveSource(this ISampleSource source)
        {
            return new WaveSource(source);
        }

        // 16-bit PCM in both directions.
        private class SampleSource : ISampleSource
        {
            private readonly IWaveSource mSource;
            public SampleSource(IWaveSource source) { mSource = source; }
            /// <summary>
            /// Reports the 16-bit source format, whereas CSCore's sample sources report 32-bit IEEE
            /// float.
            /// </summary>
            public WaveFormat WaveFormat { get { return mSource.WaveFormat; } }

            public int Read(float[] buffer, int offset, int count)
            {
                var bytes = new byte[count * 2];
                int read = mSource.Read(bytes, 0, bytes.Length) / 2;
                for (int i = 0; i < read; i++)
                {
                    buffer[offset + i] = BitConverter.ToInt16(bytes, i * 2) / 32768f;
                }
                return read;
            }

            public void Dispose() { mSource.Dispose(); }
        }

        private class WaveSource : IWaveSource
        {
            private readonly ISampleSource mSource;
            public WaveSource(ISampleSource source) { mSource = source; }
            public WaveFormat WaveFormat { get { return mSource.WaveFormat; } }

            public int Read(byte[] buffer, int offset, int count)
            {
                var samples = new float[count / 2];
                int read = mSource.Read(samples, 0, samples.Length);
                for (int i = 0; i < read; i++)
                {
                    short v = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, samples[i] * 32768f));
                    buffer[offset + i * 2] = (byte)v;
                    buffer[offset + i * 2 + 1] = (byte)(v >> 8);
                }
                return read * 2;
            }

            public void Dispose() { mSource.Dispose(); }
        }
    }
}

namespace CSCore.Win32
{
    public struct PropertyKey
    {
        public Guid ID;
        public int PropertyID;

        public PropertyKey(Guid id, int propertyID)
        {
            ID = id;
            PropertyID = propertyID;
        }
    }

    public struct Blob
    {
        public int Length;
        public IntPtr Data;
    }

    public struct PropVariant
    {
        public Blob BlobValue { get; set; }
    }
}

namespace CSCore.CoreAudioAPI
{
    using CSCore.Win32;

    public enum DataFlow { Render, Capture, All }

    [Flags]
    public enum DeviceState { Active = 1, Disabled = 2, NotPresent = 4, UnPlugged = 8, All = 15 }

    public class PropertyStore
    {
        private readonly Dictionary<PropertyKey, PropVariant> mValues = new Dictionary<PropertyKey, PropVariant>();

        public PropVariant this[PropertyKey key]
        {
            // A key that was never set gives an empty PropVariant, and nothing here sets one;
            // CSCore reads the device's Windows property store instead.
            get { PropVariant v; mValues.TryGetValue(key, out v); return v; }
        }
    }

    public class MMDevice : IDisposable
    {
        public string FriendlyName { get; set; }
        public string DeviceID { get; set; }
        public PropertyStore PropertyStore { get; } = new PropertyStore();
        public void Dispose() { }
    }

    public class MMDeviceCollection : IEnumerable<MMDevice>, IDisposable
    {
        private readonly List<MMDevice> mDevices;
        public MMDeviceCollection(List<MMDevice> devices) { mDevices = devices; }
        public int Count { get { return mDevices.Count; } }
        public MMDevice this[int index] { get { return mDevices[index]; } }
        public IEnumerator<MMDevice> GetEnumerator() { return mDevices.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { }
    }

    public class MMDeviceEnumerator : IDisposable
    {
        /// <summary>No audio endpoints exist here: the list is always empty.</summary>
        public MMDeviceCollection EnumAudioEndpoints(DataFlow dataFlow, DeviceState stateMask)
        {
            // Unlike CSCore, which asks Windows Core Audio for matching endpoints, this stub
            // ignores both arguments.
            return new MMDeviceCollection(new List<MMDevice>());
        }

        public void Dispose() { }
    }
}

namespace CSCore.SoundIn
{
    using CSCore.CoreAudioAPI;

    public class DataAvailableEventArgs : EventArgs
    {
        public byte[] Data { get; }
        public int Offset { get; }
        public int ByteCount { get; }
        public WaveFormat Format { get; }

        public DataAvailableEventArgs(byte[] data, int offset, int byteCount, WaveFormat format)
        {
            Data = data; Offset = offset; ByteCount = byteCount; Format = format;
        }
    }

    public interface ISoundIn : IDisposable
    {
        WaveFormat WaveFormat { get; }
        event EventHandler<DataAvailableEventArgs> DataAvailable;
        void Initialize();
        void Start();
        void Stop();
    }

    /// <summary>Capture from a device: with no device driver here it never delivers data.</summary>
    public class WasapiCapture : ISoundIn
    {
        public MMDevice Device { get; set; }
        public WaveFormat WaveFormat { get; } = new WaveFormat();
        public event EventHandler<DataAvailableEventArgs> DataAvailable;

        public void Initialize()
        {
            // CSCore falls back to the default capture device when none is set, but this stub
            // throws.
            if (Device == null)
            {
                throw new InvalidOperationException("No device");
            }
        }

        /// <summary>
        /// Start starts no capture thread, so DataAvailable is never raised.
        /// </summary>
        public void Start() { }
        public void Stop() { }
        public void Dispose() { }
    }
}

namespace CSCore.Streams
{
    /// <summary>Buffers what the capture delivers and hands it out as a wave source.</summary>
    public class SoundInSource : IWaveSource
    {
        private readonly ISoundIn mSoundIn;
        private readonly MemoryStream mBuffer = new MemoryStream();
        private long mReadPos;

        public event EventHandler<DataAvailableEventArgs> DataAvailable;

        public SoundInSource(ISoundIn soundIn)
        {
            mSoundIn = soundIn;
            soundIn.DataAvailable += (s, e) =>
            {
                lock (mBuffer)
                {
                    mBuffer.Seek(0, SeekOrigin.End);
                    mBuffer.Write(e.Data, e.Offset, e.ByteCount);
                }
                DataAvailable?.Invoke(this, e);
            };
        }

        public WaveFormat WaveFormat { get { return mSoundIn.WaveFormat; } }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (mBuffer)
            {
                mBuffer.Position = mReadPos;
                int read = mBuffer.Read(buffer, offset, count);
                mReadPos += read;
                return read;
            }
        }

        public void Dispose() { }
    }

    public class SingleBlockReadEventArgs : EventArgs
    {
        public float Left { get; }
        public float Right { get; }
        public SingleBlockReadEventArgs(float left, float right) { Left = left; Right = right; }
    }

    /// <summary>Passes samples through and raises SingleBlockRead for each block read.</summary>
    public class SingleBlockNotificationStream : ISampleSource
    {
        private readonly ISampleSource mSource;
        public event EventHandler<SingleBlockReadEventArgs> SingleBlockRead;

        public SingleBlockNotificationStream(ISampleSource source) { mSource = source; }
        public WaveFormat WaveFormat { get { return mSource.WaveFormat; } }

        public int Read(float[] buffer, int offset, int count)
        {
            int read = mSource.Read(buffer, offset, count);
            int channels = Math.Max(1, WaveFormat.Channels);
            for (int i = 0; i + channels <= read; i += channels)
            {
                SingleBlockRead?.Invoke(this, new SingleBlockReadEventArgs(buffer[offset + i], buffer[offset + i + channels - 1]));
            }
            return read;
        }

        public void Dispose() { mSource.Dispose(); }
    }
}

namespace CSCore.Codecs.WAV
{
    /// <summary>Writes a PCM WAV file; the header sizes are filled in on Dispose.</summary>
    public class WaveWriter : IWriteable, IDisposable
    {
        private readonly BinaryWriter mWriter;
        private readonly WaveFormat mFormat;
        private int mDataLength;

        public WaveWriter(string fileName, WaveFormat format)
        {
            mFormat = format;
            mWriter = new BinaryWriter(File.Create(fileName));
            WriteHeader();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            mWriter.Write(buffer, offset, count);
            mDataLength += count;
        }

        private void WriteHeader()
        {
            mWriter.Seek(0, SeekOrigin.Begin);
            mWriter.Write(new[] { 'R', 'I', 'F', 'F' });
            mWriter.Write(36 + mDataLength);
            mWriter.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            mWriter.Write(16);
            mWriter.Write((short)1);
            mWriter.Write((short)mFormat.Channels);
            mWriter.Write(mFormat.SampleRate);
            mWriter.Write(mFormat.BytesPerSecond);
            mWriter.Write((short)mFormat.BlockAlign);
            mWriter.Write((short)mFormat.BitsPerSample);
            mWriter.Write(new[] { 'd', 'a', 't', 'a' });
            mWriter.Write(mDataLength);
        }

        public void Dispose()
        {
            WriteHeader();
            mWriter.Dispose();
        }
    }
}
