/*
 * Records audio from an active Windows capture endpoint through WASAPI and can write it to a WAV
 * file. A public Start overload picks a device by friendly name or by ID, and the private Start
 * then builds a chain: WasapiCapture feeds a SoundInSource, which is turned into samples, wrapped
 * in a single-block notification stream, and turned back into a wave source. Each DataAvailable
 * event raises the public DataAvailableEvent and drains the final source into a lazily created
 * WaveWriter, adding to RecodedTimsCount. Only one capture runs at a time, because a non-null
 * _soundIn blocks Start until Stop tears the chain down.
 */
using CSCore;
using CSCore.CoreAudioAPI;
using CSCore.Codecs.WAV;
using CSCore.Win32;
using CSCore.SoundIn;
using CSCore.Streams;
using System;
using System.Runtime.InteropServices;
using Log;

namespace LibCoreUtils.Audio
{
  public enum CaptureMode
  {
    Capture,
    LoopbackCapture
  }

  public class AudioDeviceCapture
  {
    MMDevice _selectedDevice;
    WasapiCapture _soundIn;
    private SoundInSource _soundInSrc;
    private IWriteable _writer;
    private IWaveSource _finalSource;
    /// <summary>
    /// Because this is const, the device lookups always use DataFlow.Capture, and LoopbackCapture
    /// is never chosen.
    /// </summary>
    const CaptureMode _CaptureMode = CaptureMode.Capture;
    private string _OutFilePath;

    /// <summary>
    /// Milliseconds of audio written so far. It is reset to 0 by every private Start and grows only
    /// while an output path is set.
    /// </summary>
    public double RecodedTimsCount { get; set; }

    public AudioDeviceCapture()
    {
    }

    /// <summary>
    /// Returns false when a capture is already running or no active endpoint matches the name. It
    /// keeps any _OutFilePath set by an earlier call, and errors from initialization are rethrown.
    /// </summary>
    public bool Start(string deviceName)
    {
      if (_soundIn != null)
      {
        return false;
      }

     _selectedDevice = GetAudioDevice(deviceName);
      if (_selectedDevice == null)
      {
        return false;
      }

      WaveFormat wavFmt = null;
      return Start(_selectedDevice, out wavFmt);
    }

    public bool Start(string deviceName , string outFilePath)
    {
      _OutFilePath = outFilePath;
      return Start(deviceName);
    }

    public bool StartByID(string deviceID, string outFilePath)
    {
      // The path is stored before the running-capture check, so a rejected call still changes the
      // _OutFilePath that OnDataAvailable checks on every event.
      _OutFilePath = outFilePath;

      if (_soundIn != null)
      {
        return false;
      }

      _selectedDevice = GetAudioDeviceByID(deviceID);
      if (_selectedDevice == null)
      {
        return false;
      }

      WaveFormat wavFmt = null;
      return Start(_selectedDevice, out wavFmt);
    }

    /// <summary>
    /// Does nothing if no capture is running. Handlers are detached before disposal so no event
    /// reaches disposed objects, and nulling _soundIn lets Start run again.
    /// </summary>
    public void Stop()
    {
      if (_soundIn != null)
      {
        _soundIn.Stop();
        _soundInSrc.DataAvailable -= DataAvailableEvent;
        _soundInSrc.DataAvailable -= OnDataAvailable;
        _soundIn.Dispose();
        _soundIn = null;

        _finalSource.Dispose();
        // _writer stays null when no data was ever written, so this check also skips it in that
        // case.
        if (_writer is IDisposable)
        {
          ((IDisposable)_writer).Dispose();
          _writer = null;
        }
      }
    }

    /// <summary>
    /// Forwarded from the SoundInSource event, so subscribers get the raw capture data, not the
    /// converted stream.
    /// </summary>
    public event EventHandler<DataAvailableEventArgs> DataAvailableEvent;

    private bool Start(MMDevice device, out WaveFormat format)
    {
      RecodedTimsCount = 0;
      _soundIn = new WasapiCapture();
      _soundIn.Device = device;

      try
      {
        _soundIn.Initialize();
      }
      catch
      {
        // Clearing _soundIn on failure keeps the Start guards from rejecting every later attempt;
        // the exception then goes to the caller.
        _soundIn.Dispose();
        _soundIn = null;
        throw;
      }
      _soundInSrc = new SoundInSource(_soundIn);

      // The SingleBlockRead handler attached below is empty, so no per-block work happens at this
      // stage.
      SingleBlockNotificationStream notificationSource = new SingleBlockNotificationStream(_soundInSrc.ToSampleSource());

      _finalSource = notificationSource.ToWaveSource();

      // += adds DataAvailableEvent's invocation list as it is now, so handlers added after Start
      // are not forwarded until the next Start; a null event adds nothing.
      _soundInSrc.DataAvailable += DataAvailableEvent;
      _soundInSrc.DataAvailable += OnDataAvailable;
      notificationSource.SingleBlockRead += SingleBlockNotificationStreamOnSingleBlockRead;

      // Handlers are attached before capture starts so the first buffer is not missed.
      _soundIn.Start();

      // Both public callers ignore this format.
      format = _finalSource.WaveFormat;
      return true;
    }

    private void OnDataAvailable(object sender, DataAvailableEventArgs data)
    {
      // With no output path, nothing is read from _finalSource.
      if (string.IsNullOrEmpty(_OutFilePath))
      {
        return;
      }

      try
      {
        int current;
        // Each pass reads half a second: at 192000 bytes per second the buffer is 96000 bytes, and
        // a 9600-byte read adds 50 ms.
        byte[] buffer = new byte[_finalSource.WaveFormat.BytesPerSecond / 2];
        // Loops until Read returns 0, so all buffered data is drained within this event.
        while ((current = _finalSource.Read(buffer, 0, buffer.Length)) > 0)
        {
          double rtc = _finalSource.WaveFormat.BytesToMilliseconds(current);
          RecodedTimsCount += rtc;

          // Created on the first non-empty read with the final source's format, so no file is made
          // if no data arrives.
          if (_writer == null)
          {
            _writer = new WaveWriter(_OutFilePath, _finalSource.WaveFormat);
          }

          _writer.Write(buffer, 0, current);
        }
      }
      catch (Exception e)
      {
        // The error is logged and swallowed, so capture keeps running.
        L.error("AudioDeviceCapture: read data from source failed.Exception=" + e.ToString());
      }
    }

    private void SingleBlockNotificationStreamOnSingleBlockRead(object sender, SingleBlockReadEventArgs e)
    {
    }

    /// <summary>
    /// devName must not be null because its Length is read. An empty name returns the first active
    /// endpoint; otherwise the result is the first exact, case-sensitive FriendlyName match, or
    /// null.
    /// </summary>
    private MMDevice GetAudioDevice(string devName)
    {
      using (var mmdeviceEnumerator = new MMDeviceEnumerator())
      {
        using (var mmdeviceCollection = mmdeviceEnumerator.EnumAudioEndpoints(_CaptureMode == CaptureMode.Capture ? DataFlow.Capture : DataFlow.Render, DeviceState.Active))
        {
          if (devName.Length == 0 && mmdeviceCollection.Count >= 1)
          {
            return mmdeviceCollection[0];
          }

          foreach (var device in mmdeviceCollection)
          {
            var frmat = WaveFormatFromBlob(device.PropertyStore[new PropertyKey(new Guid(0xf19f064d, 0x82c, 0x4e27, 0xbc, 0x73, 0x68, 0x82, 0xa1, 0xbb, 0x8e, 0x4c), 0)].BlobValue);
            if (device.FriendlyName == devName)
            {
              return device;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Same search as GetAudioDevice, but it matches DeviceID exactly.
    /// </summary>
    private MMDevice GetAudioDeviceByID(string devID)
    {
      using (var mmdeviceEnumerator = new MMDeviceEnumerator())
      {
        using (var mmdeviceCollection = mmdeviceEnumerator.EnumAudioEndpoints(_CaptureMode == CaptureMode.Capture ? DataFlow.Capture : DataFlow.Render, DeviceState.Active))
        {
          if (devID.Length == 0 && mmdeviceCollection.Count >= 1)
          {
            return mmdeviceCollection[0];
          }

          foreach (var device in mmdeviceCollection)
          {
            var frmat = WaveFormatFromBlob(device.PropertyStore[new PropertyKey(new Guid(0xf19f064d, 0x82c, 0x4e27, 0xbc, 0x73, 0x68, 0x82, 0xa1, 0xbb, 0x8e, 0x4c), 0)].BlobValue);
            if (device.DeviceID == devID)
            {
              return device;
            }
          }
        }
      }

      return null;
    }

    private static WaveFormat WaveFormatFromBlob(Blob blob)
    {
      // 40 bytes is the size of a WAVEFORMATEXTENSIBLE (an 18-byte WAVEFORMATEX plus 22 extension
      // bytes); any other length is read as a plain WaveFormat.
      if (blob.Length == 40)
        return (WaveFormat)Marshal.PtrToStructure(blob.Data, typeof(WaveFormatExtensible));
      else
        return (WaveFormat)Marshal.PtrToStructure(blob.Data, typeof(WaveFormat));
    }
  }
}
