// Stand-in for a sound device: Managed DirectX's DirectSound, with only what BraraVio calls.
// A buffer checks its wave file; Play prints a line to standard output in place of the sound.
using System;
using System.IO;
using System.Text;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel
    {
        Priority = 2
    }

    public enum BufferPlayFlags
    {
        Default = 0
    }

    public class Device : IDisposable
    {
        // Any window handle is taken: there is no window to share the device with here.
        public void SetCooperativeLevel(IntPtr owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }

    public class BufferDescription
    {
        public bool GlobalFocus;
        public bool ControlVolume;
    }

    public class Buffer
    {
        string fileName;
        bool controlVolume;
        int volume = 0;

        public Buffer(string fileName, Device device) : this(fileName, new BufferDescription(), device)
        {
        }

        public Buffer(string fileName, BufferDescription description, Device device)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            if (data.Length < 12 || Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
            {
                throw new InvalidDataException(fileName + " is not a wave file");
            }
            this.fileName = fileName;
            controlVolume = description.ControlVolume;
        }

        public int Volume
        {
            set
            {
                if (!controlVolume || value < -10000 || value > 0)
                {
                    throw new ArgumentException("volume " + value + " cannot be set");
                }
                volume = value;
            }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            Console.WriteLine("Playing " + fileName + " at volume " + volume);
        }
    }
}
